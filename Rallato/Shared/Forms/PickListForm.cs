/*
 * The search dialog the pickers share: a search box seeded with the caller's text, the entries whose
 * text contains it (all of them when it is empty) and OK/Cancel. OK (or a double-click) hands back
 * the id of the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Rallato.Shared.Forms
{
	internal class PickListForm : Form
	{
		private readonly List<KeyValuePair<int, string>> m_Entries;
		private readonly TextBox m_Search = new TextBox();
		private readonly ListBox m_List = new ListBox();

		/// <param name="entries">id and display text of every entry that can be picked</param>
		public PickListForm(string title, IEnumerable<KeyValuePair<int, string>> entries, string searchText)
		{
			m_Entries = entries.ToList();
			Text = title;
			Name = "PickListForm";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 300);

			Label label = new Label { Text = "&Search:", Location = new Point(10, 13), AutoSize = true };
			m_Search.Name = "Search";
			m_Search.Bounds = new Rectangle(70, 10, 280, 20);
			m_Search.Text = (searchText ?? "").Trim();
			m_Search.TextChanged += delegate { Fill(); };
			m_List.Name = "List";
			m_List.Bounds = new Rectangle(10, 40, 340, 215);
			m_List.IntegralHeight = false;
			m_List.DoubleClick += delegate { if (m_List.SelectedIndex >= 0) { DialogResult = DialogResult.OK; } };
			Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(194, 265, 75, 25) };
			Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(275, 265, 75, 25) };
			Controls.AddRange(new Control[] { label, m_Search, m_List, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			Fill();
		}

		/// <summary>Id of the entry picked; 0 when none is selected.</summary>
		public int SelectedId
		{
			get { return m_List.SelectedIndex >= 0 ? ((Entry)m_List.SelectedItem).Id : 0; }
		}

		/// <summary>Shows the picker; the id picked, or 0 when it was cancelled or nothing was selected.</summary>
		public static int Pick(string title, IEnumerable<KeyValuePair<int, string>> entries, string searchText)
		{
			using (PickListForm f = new PickListForm(title, entries, searchText))
				return f.ShowDialog() == DialogResult.OK ? f.SelectedId : 0;
		}

		private void Fill()
		{
			string text = m_Search.Text.Trim();
			m_List.Items.Clear();
			foreach (KeyValuePair<int, string> e in m_Entries)
				if (e.Value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
					m_List.Items.Add(new Entry(e.Key, e.Value));
			if (m_List.Items.Count > 0) m_List.SelectedIndex = 0;
		}

		private class Entry
		{
			public readonly int Id;
			private readonly string m_Text;

			public Entry(int id, string text)
			{
				Id = id;
				m_Text = text;
			}

			public override string ToString()
			{
				return m_Text;
			}
		}
	}
}
