/*
 * Stand-in for Infragistics.Win.Misc (Infragistics WinForms buttons and labels), built on the
 * System.Windows.Forms Button and Label. The drop-down button raises DroppingDown and then shows
 * the popup menu of its PopupItem, read from the tools' state after that event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
	}

	public class UltraLabel : Label
	{
	}

	public enum SplitButtonDisplayStyle
	{
		Normal,
		DropDownButtonOnly
	}

	public class UltraDropDownButton : Button
	{
		/// <summary>Menu shown when the button is pressed (a PopupMenuTool).</summary>
		public IPopupItem PopupItem { get; set; }
		/// <summary>With DropDownButtonOnly the whole button opens the menu, as it does here in every style.</summary>
		public SplitButtonDisplayStyle Style { get; set; }
		/// <summary>Paints the drop-down arrow at the right edge; without one no arrow is drawn.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Raised before the menu opens; Cancel keeps it closed.</summary>
		public event CancelEventHandler DroppingDown;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			CancelEventArgs args = new CancelEventArgs();
			if (DroppingDown != null) DroppingDown(this, args);
			PopupMenuTool menu = PopupItem as PopupMenuTool;
			if (!args.Cancel && menu != null)
				menu.ShowMenu(this, new Point(0, Height));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (DrawFilter != null)
				DrawFilter.DrawElement(this, e.Graphics, new Rectangle(Width - 18, 0, 18, Height));
		}
	}
}
