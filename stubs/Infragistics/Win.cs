/*
 * Stand-in for Infragistics.Win (Infragistics WinForms base library): the appearance bag, the
 * in-place text editor a list view edits with, the enums and the two interfaces the project
 * names. Only the members the project uses; the controls of the other stand-in files read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Style bag shared by reference between the items that are handed it.</summary>
	public class Appearance
	{
		private FontData m_FontData;

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		/// <summary>Drawn as the item's icon when it is a System.Drawing.Image.</summary>
		public object Image { get; set; }
		/// <summary>"Left", "Center" or "Right".</summary>
		public string TextHAlignAsString { get; set; }

		public FontData FontData
		{
			get { return m_FontData ?? (m_FontData = new FontData()); }
		}

		/// <summary>The font to draw with: <paramref name="baseFont"/> changed by FontData.</summary>
		internal Font GetFont(Font baseFont)
		{
			if (m_FontData == null) return baseFont;
			FontStyle style = baseFont.Style;
			if (m_FontData.BoldAsString == "True") style |= FontStyle.Bold;
			if (m_FontData.UnderlineAsString == "True") style |= FontStyle.Underline;
			return new Font(string.IsNullOrEmpty(m_FontData.Name) ? baseFont.FontFamily.Name : m_FontData.Name, baseFont.Size, style);
		}

		internal HorizontalAlignment TextHAlign
		{
			get
			{
				if (TextHAlignAsString == "Right") return HorizontalAlignment.Right;
				if (TextHAlignAsString == "Center") return HorizontalAlignment.Center;
				return HorizontalAlignment.Left;
			}
		}
	}

	/// <summary>Font changes of an Appearance; "True" turns a style on.</summary>
	public class FontData
	{
		public string BoldAsString { get; set; }
		public string UnderlineAsString { get; set; }
		public string Name { get; set; }
	}

	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}

	public enum TextTrimming
	{
		None,
		Word
	}

	public enum UIElementBorderStyle
	{
		None,
		Solid,
		Etched
	}

	/// <summary>Something a drop-down button can show as its menu.</summary>
	public interface IPopupItem
	{
	}

	/// <summary>Custom painting of a control's part; the drop-down button hands it its arrow area.</summary>
	public interface IUIElementDrawFilter
	{
		/// <summary>Paints the element in <paramref name="bounds"/> of <paramref name="owner"/>.</summary>
		void DrawElement(Control owner, Graphics g, Rectangle bounds);
	}

	public class DefaultEditorOwnerSettings
	{
		/// <summary>Most characters the editor takes; 0 = no limit.</summary>
		public int MaxLength { get; set; }
	}

	public class DefaultEditorOwner
	{
		internal readonly DefaultEditorOwnerSettings Settings;

		public DefaultEditorOwner(DefaultEditorOwnerSettings settings)
		{
			Settings = settings;
		}
	}

	/// <summary>An in-place editor; Value is the text being typed while an edit ends.</summary>
	public abstract class EmbeddableEditorBase
	{
		public object Value { get; internal set; }

		internal abstract int MaxLength { get; }
	}

	public class EditorWithText : EmbeddableEditorBase
	{
		private readonly DefaultEditorOwner m_Owner;

		public EditorWithText(DefaultEditorOwner owner)
		{
			m_Owner = owner;
		}

		internal override int MaxLength
		{
			get { return m_Owner != null && m_Owner.Settings != null ? m_Owner.Settings.MaxLength : 0; }
		}
	}
}
