/*
 * Writes one clinical note for a patient: the note text, prefilled by the caller and editable, is
 * saved to the patient's chart with today's date and the logged-in user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rallato.POAssist;
using Rallato.PORep.Treatment;
using Rallato.Shared.Legacy;

namespace Rallato.Controls.ClinicalNotes.Helper_Forms
{
	public class CreateSingleNoteForm : Form
	{
		private readonly TextBox m_Text = new TextBox();

		public CreateSingleNoteForm(Patient patient, string text)
		{
			Text = "Create Clinical Note for " + patient.Name_LFM;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 260);
			m_Text.Name = "Note";
			m_Text.Multiline = true;
			m_Text.ScrollBars = ScrollBars.Vertical;
			m_Text.Bounds = new Rectangle(10, 10, 400, 205);
			m_Text.Text = text;
			Button save = new Button { Name = "Save", Text = "&Save", DialogResult = DialogResult.OK, Bounds = new Rectangle(254, 225, 75, 25) };
			Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(335, 225, 75, 25) };
			Controls.AddRange(new Control[] { m_Text, save, cancel });
			CancelButton = cancel;
		}

		/// <summary>Shows the note prefilled with <paramref name="text"/>; Save writes it to the patient's chart.</summary>
		public static void Launch(Patient patient, string text)
		{
			using (CreateSingleNoteForm f = new CreateSingleNoteForm(patient, text))
			{
				if (f.ShowDialog() != DialogResult.OK) return;
				ClinicalNoteRecord note = new ClinicalNoteRecord();
				note.PatientId = patient.PatientId;
				note.NoteDate = DateTime.Today;
				note.UserId = Password.GetLoggedUserId();
				note.Text = f.m_Text.Text;
				note.Save();
			}
		}
	}
}
