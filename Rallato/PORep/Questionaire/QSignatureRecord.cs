/*
 * One stored electronic signature: who signed, when, and the signature image (encoded image file
 * bytes), keyed by the signer's id.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Questionaire
{
	public class QSignatureRecord : Entity
	{
		public QSignatureRecord()
		{
		}

		/// <summary>Loads the signature with that key; an empty record when there is none.</summary>
		public QSignatureRecord(int signatureID)
		{
			LoadByKey(signatureID);
		}

		protected override string KeyName { get { return "SignatureID"; } }

		public int SignatureID { get; set; }
		public string SignerName { get; set; }
		public DateTime SignedDate { get; set; }
		public byte[] SignatureImage { get; set; }
	}
}
