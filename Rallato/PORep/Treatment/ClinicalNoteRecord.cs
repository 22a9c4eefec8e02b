/*
 * One clinical note of a patient's chart: written on NoteDate by UserId.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Treatment
{
	public class ClinicalNoteRecord : Entity
	{
		protected override string KeyName { get { return "NoteId"; } }

		public int NoteId { get; set; }
		public int PatientId { get; set; }
		public DateTime NoteDate { get; set; }
		public string UserId { get; set; }
		public string Text { get; set; }
	}
}
