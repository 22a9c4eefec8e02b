/*
 * Stand-in for Infragistics.Win.UltraWinEditors (Infragistics WinForms editors), built on the
 * System.Windows.Forms TextBox, DateTimePicker, CheckBox and Control. The text editor raises
 * ValueChanged on every change of its text; the numeric editor holds an Int32 or null; the date
 * editor holds a DateTime or null (its check box unticked).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		private Appearance m_Appearance;

		/// <summary>Raised on every change of Text, also when code sets it.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Only TextHAlignAsString is applied (the text alignment).</summary>
		public Appearance Appearance
		{
			get { return m_Appearance; }
			set
			{
				m_Appearance = value;
				TextAlign = value != null ? value.TextHAlign : HorizontalAlignment.Left;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null) ValueChanged(this, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A whole-number box: digits only, shown with group separators, empty = null.</summary>
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		private string m_LastText = "";

		public UltraNumericEditor()
		{
			Nullable = true;
			MaxValue = int.MaxValue;
		}

		public bool Nullable { get; set; }
		/// <summary>The input mask, e.g. "{LOC}nn,nnn,nnn": whole numbers with the locale's group separator.</summary>
		public string MaskInput { get; set; }
		/// <summary>Largest value accepted; typing past it is refused.</summary>
		public object MaxValue { get; set; }
		public char PromptChar { get; set; }

		/// <summary>The number typed as a boxed Int32, or null when the box is empty. Takes an int, null or "".</summary>
		public object Value
		{
			get
			{
				int v;
				if (int.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out v)) return v;
				return Nullable ? null : (object)0;
			}
			set
			{
				if (value == null || (value is string && (string)value == ""))
					Text = "";
				else
					Text = Convert.ToInt32(value, CultureInfo.CurrentCulture).ToString("N0", CultureInfo.CurrentCulture);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			long v;
			string digits = Text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
			if (digits != "" && (!long.TryParse(digits, NumberStyles.None, CultureInfo.CurrentCulture, out v) || v > Convert.ToInt64(MaxValue, CultureInfo.InvariantCulture)))
			{
				Text = m_LastText;
				SelectionStart = Text.Length;
				return;
			}
			m_LastText = Text;
			base.OnTextChanged(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			object v = Value;
			if (v != null) Value = v;
			base.OnLeave(e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A date box that can be empty: unticking its check box empties it.</summary>
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		public UltraDateTimeEditor()
		{
			ShowCheckBox = true;
			Format = DateTimePickerFormat.Short;
		}

		/// <summary>The boxed DateTime, or null when the box is empty.</summary>
		public new object Value
		{
			get { return Checked ? (object)base.Value : null; }
			set
			{
				if (value == null)
				{
					Checked = false;
				}
				else
				{
					base.Value = (DateTime)value;
					Checked = true;
				}
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraCheckEditor : CheckBox
	{
	}

	/// <summary>Shows Image (when it is a System.Drawing.Image) scaled into the box, greyed when disabled.</summary>
	public class UltraPictureBox : Control
	{
		private object m_Image;

		public UltraPictureBox()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public object Image
		{
			get { return m_Image; }
			set { m_Image = value; Invalidate(); }
		}

		public UIElementBorderStyle BorderStyle { get; set; }
		public Color BorderShadowColor { get; set; }

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = ClientRectangle;
			if (BorderStyle == UIElementBorderStyle.Etched)
				ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched);
			else if (BorderStyle == UIElementBorderStyle.Solid)
				ControlPaint.DrawBorder(e.Graphics, r, ForeColor, ButtonBorderStyle.Solid);
			System.Drawing.Image img = m_Image as System.Drawing.Image;
			if (img == null) return;
			r.Inflate(-2, -2);
			if (Enabled)
				e.Graphics.DrawImage(img, r);
			else
				using (Bitmap scaled = new Bitmap(img, r.Size))
					ControlPaint.DrawImageDisabled(e.Graphics, scaled, r.X, r.Y, BackColor);
		}
	}
}
