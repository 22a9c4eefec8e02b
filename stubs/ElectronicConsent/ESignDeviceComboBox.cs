/*
 * Plain stand-in for the electronic-signature device list
 * (Rallato.ElectronicConsent.Controls.ESignDeviceComboBox): a caption and a drop-down of the
 * signature pads attached. No signature pad can be attached here, so the list holds only the
 * "No Device" entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.ElectronicConsent.Controls
{
	public class ESignDeviceComboBox : UserControl
	{
		private readonly Label m_Label;
		private readonly ComboBox m_Combo;

		public ESignDeviceComboBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Dock = DockStyle.Top;
			m_Combo = new ComboBox();
			m_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_Combo.Dock = DockStyle.Bottom;
			m_Combo.Items.Add("No Device");
			m_Combo.SelectedIndex = 0;
			Controls.Add(m_Combo);
			Controls.Add(m_Label);
		}

		/// <summary>Caption above the list; an empty caption is hidden.</summary>
		public string ComboLabelText
		{
			get { return m_Label.Text; }
			set
			{
				m_Label.Text = value;
				m_Label.Visible = !string.IsNullOrEmpty(value);
			}
		}
	}
}
