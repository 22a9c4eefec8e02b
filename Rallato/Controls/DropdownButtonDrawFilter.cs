/*
 * Paints the drop-down arrow of a drop-down button: a small triangle at its right edge, greyed
 * while the button is disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Rallato.Controls
{
	public class DropdownButtonDrawFilter : IUIElementDrawFilter
	{
		public void DrawElement(Control owner, Graphics g, Rectangle bounds)
		{
			int cx = bounds.X + bounds.Width / 2;
			int cy = bounds.Y + bounds.Height / 2;
			Point[] arrow = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
			using (SolidBrush b = new SolidBrush(owner.Enabled ? owner.ForeColor : SystemColors.GrayText))
				g.FillPolygon(b, arrow);
		}
	}
}
