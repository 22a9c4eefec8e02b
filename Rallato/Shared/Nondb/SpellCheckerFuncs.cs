/*
 * Spell checking of a text box. The checking itself is Hunspell's (the WeCantSpell.Hunspell
 * package with the system's en_US dictionary); here each misspelt word is put to the user in a
 * small dialog offering the suggestions, and the corrections are written back into the text box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeCantSpell.Hunspell;

namespace Rallato.Shared.Nondb
{
	public static class SpellCheckerFuncs
	{
		/// <summary>The en_US dictionary of the hunspell-en-us package (its .aff file lies beside it).</summary>
		private const string DictionaryFile = "/usr/share/hunspell/en_US.dic";
		private const string Caption = "Spell Check";

		private static WordList s_Words;
		private static ToolTip s_ToolTip;

		/// <summary>
		/// Checks the words of the text box whose handle is <paramref name="textControl"/>, asking about each
		/// misspelt one in a dialog owned by <paramref name="owner"/>, and writes the corrections back.
		/// </summary>
		public static void CheckControlText(IntPtr owner, IntPtr textControl)
		{
			TextBoxBase box = Control.FromHandle(textControl) as TextBoxBase;
			if (box == null) return;
			if (s_Words == null) s_Words = WordList.CreateFromFiles(DictionaryFile);
			IWin32Window ownerWindow = Control.FromHandle(owner);

			string text = box.Text;
			HashSet<string> ignored = new HashSet<string>();
			int pos = 0;
			bool cancelled = false;
			Regex words = new Regex(@"\p{L}+(?:'\p{L}+)*");
			for (Match m = words.Match(text, 0); m.Success; m = words.Match(text, pos))
			{
				pos = m.Index + m.Length;
				string word = m.Value;
				if (ignored.Contains(word) || s_Words.Check(word)) continue;
				using (MisspeltWordDialog dlg = new MisspeltWordDialog(word, s_Words.Suggest(word).ToArray()))
				{
					DialogResult r = dlg.ShowDialog(ownerWindow);
					if (r == DialogResult.Cancel)
					{
						cancelled = true;
						break;
					}
					if (r == DialogResult.Ignore)
					{
						ignored.Add(word);
						continue;
					}
					text = text.Substring(0, m.Index) + dlg.Replacement + text.Substring(pos);
					pos = m.Index + dlg.Replacement.Length;
				}
			}
			if (text != box.Text) box.Text = text;
			if (!cancelled)
				MessageBox.Show(ownerWindow, "The spelling check is complete.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>Puts the spell-check tooltip on the button.</summary>
		public static void SetBtnToolTip(Button button)
		{
			if (s_ToolTip == null) s_ToolTip = new ToolTip();
			s_ToolTip.SetToolTip(button, "Check Spelling");
		}

		/// <summary>Asks about one misspelt word: Change (to the chosen or typed word), Ignore or Cancel.</summary>
		private class MisspeltWordDialog : Form
		{
			private readonly TextBox m_ChangeTo;

			public MisspeltWordDialog(string word, string[] suggestions)
			{
				Text = Caption;
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MinimizeBox = MaximizeBox = ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;
				ClientSize = new Size(330, 210);

				Label notFound = new Label { Text = "Not in dictionary: " + word, UseMnemonic = false, Bounds = new Rectangle(10, 10, 310, 20) };
				Label changeLabel = new Label { Text = "Change &to:", Bounds = new Rectangle(10, 38, 70, 20) };
				m_ChangeTo = new TextBox { Text = suggestions.Length > 0 ? suggestions[0] : word, Bounds = new Rectangle(85, 35, 140, 20) };
				ListBox list = new ListBox { Bounds = new Rectangle(85, 62, 140, 135) };
				list.Items.AddRange(suggestions);
				list.SelectedIndexChanged += delegate { if (list.SelectedItem != null) m_ChangeTo.Text = (string)list.SelectedItem; };
				list.DoubleClick += delegate { if (list.SelectedItem != null) DialogResult = DialogResult.OK; };
				Button change = new Button { Text = "&Change", DialogResult = DialogResult.OK, Bounds = new Rectangle(240, 33, 80, 24) };
				Button ignore = new Button { Text = "&Ignore", DialogResult = DialogResult.Ignore, Bounds = new Rectangle(240, 63, 80, 24) };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(240, 173, 80, 24) };
				Controls.AddRange(new Control[] { notFound, changeLabel, m_ChangeTo, list, change, ignore, cancel });
				AcceptButton = change;
				CancelButton = cancel;
			}

			/// <summary>The word to put in place of the misspelt one.</summary>
			public string Replacement
			{
				get { return m_ChangeTo.Text; }
			}
		}
	}
}
