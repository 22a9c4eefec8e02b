/*
 * Plain stand-in for the Flash questionnaire renderer (FlashViewer.QFlashControl). Instead of
 * playing a movie it shows the questions of the questionnaire XML handed to LoadXml (shown as the
 * form itself, DisplayType Actual, after the practice header lines) as labelled fields: every
 * answer element is a text box (a check box inside a "responses" list, for the "selected" mark),
 * every element holding others is a group heading, and fields marked changed="1" are
 * highlighted. ProcessXml writes the edited fields back into the document and GetResponseXml
 * hands it back; with no edits it hands back the loaded text unchanged. Changing a headofhouse
 * answer raises ResponsiblePartyChanged (spouse/responsible-party questions, types 28-30) or
 * EmployerChanged (employer question, type 31). The fields are laid out in the part of the
 * control its parent shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FlashViewer
{
	public class MedAlertsScrollArgs : EventArgs
	{
		public MedAlertsScrollArgs(bool isMedAlertsScroll)
		{
			this.isMedAlertsScroll = isMedAlertsScroll;
		}

		/// <summary>True when the loaded content does not fit the visible part of the control.</summary>
		public readonly bool isMedAlertsScroll;
	}

	public class CheckBoxChangedArgs : EventArgs
	{
		public CheckBoxChangedArgs(short value)
		{
			this.value = value;
		}

		/// <summary>The new headofhouse code.</summary>
		public readonly short value;
	}

	public class QFlashControl : UserControl
	{
		public enum eDisplayType
		{
			Actual,
			UpdatePatientInfo
		}

		public delegate void IsMedAlertsScrollEventHandler(object sender, MedAlertsScrollArgs e);
		public delegate void ResponsiblePartyChangedEventHandler(object sender, CheckBoxChangedArgs e);
		public delegate void EmployerChangedEventHandler(object sender, CheckBoxChangedArgs e);

		public event IsMedAlertsScrollEventHandler IsMedAlertsScroll;
		public event ResponsiblePartyChangedEventHandler ResponsiblePartyChanged;
		public event EmployerChangedEventHandler EmployerChanged;

		private const int RowHeight = 24;
		private const int ColumnWidth = 215;
		private readonly FlowLayoutPanel m_View;
		private readonly List<KeyValuePair<XElement, Control>> m_Fields = new List<KeyValuePair<XElement, Control>>();
		private string m_Xml;
		private XDocument m_Doc;
		private bool m_Edited;
		private bool m_ReadOnly;
		private int m_QuestionType;
		private Control m_Parent;

		public QFlashControl()
		{
			m_View = new FlowLayoutPanel();
			m_View.FlowDirection = FlowDirection.TopDown;
			m_View.WrapContents = true;
			m_View.AutoScroll = true;
			m_View.Padding = new Padding(6);
			Controls.Add(m_View);
		}

		public eDisplayType DisplayType { get; set; }

		/// <summary>Takes the movie that would render the questions; without XML its name is shown.</summary>
		public void LoadMovie(string path)
		{
			if (m_Doc != null) return;
			ClearView();
			m_View.Controls.Add(new Label { AutoSize = true, Text = Path.GetFileNameWithoutExtension(path.Replace('\\', '/')) });
		}

		/// <summary>Shows the questions of the questionnaire document as fields.</summary>
		public void LoadXml(string xml)
		{
			m_Xml = xml;
			m_Doc = XDocument.Parse(xml, LoadOptions.PreserveWhitespace);
			m_Edited = false;
			ClearView();
			XElement questions = m_Doc.Root.Element("Questions");
			XElement header = m_Doc.Root.Element("GeneralInfo");
			if (DisplayType == eDisplayType.Actual && header != null)
				foreach (XElement line in header.Elements().Where(e => e.Value.Length > 0))
					m_View.Controls.Add(new Label { AutoSize = true, UseMnemonic = false, Text = line.Name.LocalName + ": " + line.Value });
			m_QuestionType = 0;
			foreach (XElement question in questions != null ? questions.Elements() : Enumerable.Empty<XElement>())
			{
				int.TryParse((string)question.Attribute("type"), out m_QuestionType);
				XElement text = question.Element("text");
				AddHeading(text != null ? text.Value : question.Name.LocalName, true);
				AddFields(question, question.Attribute("lines") != null);
			}
			ApplyReadOnly();
			m_View.PerformLayout();
			bool overflow = m_View.Controls.Cast<Control>().Any(c => c.Right > m_View.ClientSize.Width || c.Bottom > m_View.ClientSize.Height);
			if (IsMedAlertsScroll != null) IsMedAlertsScroll(this, new MedAlertsScrollArgs(overflow));
		}

		/// <summary>Writes what was typed into the document GetResponseXml hands back.</summary>
		public void ProcessXml()
		{
			foreach (KeyValuePair<XElement, Control> f in m_Fields)
			{
				CheckBox cb = f.Value as CheckBox;
				if (cb != null)
				{
					string sel = cb.Checked ? "1" : "0";
					if ((string)f.Key.Attribute("selected") != sel)
					{
						f.Key.SetAttributeValue("selected", sel);
						m_Edited = true;
					}
				}
				else if (f.Key.Value != f.Value.Text)
				{
					f.Key.Value = f.Value.Text;
					m_Edited = true;
				}
			}
		}

		/// <summary>The loaded document with the processed edits; the loaded text itself when nothing was edited.</summary>
		public string GetResponseXml()
		{
			if (m_Doc == null || !m_Edited) return m_Xml;
			return (m_Doc.Declaration != null ? m_Doc.Declaration.ToString() : "") + m_Doc.ToString(SaveOptions.DisableFormatting);
		}

		/// <summary>Fields shown from now on cannot be edited.</summary>
		public void SetReadOnly()
		{
			m_ReadOnly = true;
			ApplyReadOnly();
		}

		public void SetWriteable()
		{
			m_ReadOnly = false;
			ApplyReadOnly();
		}

		/// <summary>Shows the content again after HideFlash.</summary>
		public void ShowFlash()
		{
			m_View.Visible = true;
		}

		/// <summary>Blanks the content; the control itself stays.</summary>
		public void HideFlash()
		{
			m_View.Visible = false;
		}

		private void ClearView()
		{
			m_Fields.Clear();
			foreach (Control c in m_View.Controls.Cast<Control>().ToList()) c.Dispose();
		}

		private void AddHeading(string text, bool question)
		{
			Label l = new Label();
			l.AutoSize = false;
			l.AutoEllipsis = true;
			l.Size = new Size(ColumnWidth, question ? RowHeight * 2 : RowHeight);
			l.TextAlign = ContentAlignment.BottomLeft;
			l.Font = new Font(Font, FontStyle.Bold);
			l.Text = text;
			l.UseMnemonic = false;
			m_View.Controls.Add(l);
		}

		private void AddFields(XElement parent, bool multiline)
		{
			foreach (XElement e in parent.Elements())
			{
				if (parent.Attribute("qId") != null && e.Name.LocalName == "text") continue;
				if (e.HasElements)
				{
					AddHeading(e.Name.LocalName, false);
					AddFields(e, multiline);
				}
				else if (parent.Name.LocalName == "responses" && e.Attribute("selected") != null)
				{
					CheckBox cb = new CheckBox();
					cb.Size = new Size(ColumnWidth, RowHeight);
					cb.Text = e.Value;
					cb.UseMnemonic = false;
					cb.Checked = (string)e.Attribute("selected") == "1";
					Highlight(e, cb, cb);
					m_Fields.Add(new KeyValuePair<XElement, Control>(e, cb));
					m_View.Controls.Add(cb);
				}
				else
				{
					AddTextField(e, multiline || e.Value.Contains("\n"));
				}
			}
		}

		private void AddTextField(XElement e, bool multiline)
		{
			Panel row = new Panel();
			row.Size = new Size(ColumnWidth, multiline ? RowHeight * 4 : RowHeight);
			row.Margin = new Padding(0);
			Label l = new Label();
			l.Text = e.Name.LocalName;
			l.UseMnemonic = false;
			l.Bounds = new Rectangle(0, 3, 75, RowHeight - 3);
			TextBox tb = new TextBox();
			tb.Multiline = multiline;
			if (multiline) tb.ScrollBars = ScrollBars.Vertical;
			tb.Text = e.Value;
			tb.Bounds = new Rectangle(77, 0, row.Width - 80, row.Height - 3);
			row.Controls.Add(l);
			row.Controls.Add(tb);
			Highlight(e, l, tb);
			if (e.Name.LocalName == "headofhouse") WatchHeadOfHouse(tb);
			m_Fields.Add(new KeyValuePair<XElement, Control>(e, tb));
			m_View.Controls.Add(row);
		}

		private static void Highlight(XElement e, Control label, Control editor)
		{
			if ((string)e.Attribute("changed") != "1") return;
			label.ForeColor = Color.Red;
			editor.BackColor = Color.LightYellow;
		}

		/// <summary>Raises the responsible-party or employer event when the code typed changes.</summary>
		private void WatchHeadOfHouse(TextBox tb)
		{
			short last;
			short.TryParse(tb.Text, out last);
			tb.TextChanged += delegate
			{
				short v;
				if (!short.TryParse(tb.Text.Trim(), out v) || v == last) return;
				last = v;
				if (m_QuestionType >= 28 && m_QuestionType <= 30 && ResponsiblePartyChanged != null)
					ResponsiblePartyChanged(this, new CheckBoxChangedArgs(v));
				else if (m_QuestionType == 31 && EmployerChanged != null)
					EmployerChanged(this, new CheckBoxChangedArgs(v));
			};
		}

		private void ApplyReadOnly()
		{
			foreach (KeyValuePair<XElement, Control> f in m_Fields)
			{
				if (f.Value is TextBox) ((TextBox)f.Value).ReadOnly = m_ReadOnly;
				else if (f.Value is CheckBox) ((CheckBox)f.Value).AutoCheck = !m_ReadOnly;
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			if (m_Parent != null) m_Parent.Resize -= Parent_Resize;
			m_Parent = Parent;
			if (m_Parent != null) m_Parent.Resize += Parent_Resize;
			base.OnParentChanged(e);
			PlaceView();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			PlaceView();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			PlaceView();
		}

		private void Parent_Resize(object sender, EventArgs e)
		{
			PlaceView();
		}

		/// <summary>Puts the fields in the part of the control that its parent shows.</summary>
		private void PlaceView()
		{
			Rectangle r = ClientRectangle;
			if (Parent != null)
			{
				Rectangle shown = Parent.ClientRectangle;
				shown.Offset(-Left, -Top);
				shown.Intersect(r);
				if (shown.Width > 0 && shown.Height > 0) r = shown;
			}
			if (m_View.Bounds != r) m_View.Bounds = r;
		}
	}
}
