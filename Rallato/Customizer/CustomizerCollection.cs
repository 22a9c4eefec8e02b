/*
 * A keyed bag of saved UI state: form position and size, window state and control values, each
 * kept as invariant text under the caller's key. Applying a key that was not saved changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Rallato.Customizer
{
	[Serializable]
	public class CustomizerCollection
	{
		internal readonly Dictionary<string, string> Entries = new Dictionary<string, string>();

		public void AddFormPosAndSize(string key, Form form)
		{
			Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
			Entries[key] = string.Join(",", new[] { r.X, r.Y, r.Width, r.Height }.Select(i => i.ToString(CultureInfo.InvariantCulture)));
		}

		public void ApplyFormPosAndSize(string key, Form form)
		{
			string v;
			if (!Entries.TryGetValue(key, out v)) return;
			int[] n = v.Split(',').Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			form.StartPosition = FormStartPosition.Manual;
			form.Bounds = new Rectangle(n[0], n[1], n[2], n[3]);
		}

		public void AddFormState(string key, Form form)
		{
			Entries[key] = form.WindowState.ToString();
		}

		public void ApplyFormState(string key, Form form)
		{
			string v;
			if (Entries.TryGetValue(key, out v))
				form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), v);
		}

		/// <summary>Keeps the control's value: a check box's Checked, else its Text.</summary>
		public void AddControl(string key, Control control)
		{
			CheckBox cb = control as CheckBox;
			Entries[key] = cb != null ? cb.Checked.ToString(CultureInfo.InvariantCulture) : control.Text;
		}

		public void ApplyControl(string key, Control control)
		{
			string v;
			if (!Entries.TryGetValue(key, out v)) return;
			CheckBox cb = control as CheckBox;
			if (cb != null)
				cb.Checked = bool.Parse(v);
			else
				control.Text = v;
		}
	}
}
