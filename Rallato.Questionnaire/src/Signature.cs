/*
 * One stored electronic signature (QSignatureRecord) as the questionnaire's signature block needs
 * it: the signer's name, the date signed and the image in a requested format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Rallato.PORep.Questionaire;

namespace Rallato.Questionnaire
{
	public class Signature
	{
		private QSignatureRecord m_Record;

		/// <summary>Loads the signature stored for that id; empty when there is none.</summary>
		public Signature(int id)
		{
			m_Record = new QSignatureRecord(id);
		}

		public string SignerName
		{
			get { return m_Record.SignerName; }
		}

		public DateTime SignedDate
		{
			get { return m_Record.SignedDate; }
		}

		/// <summary>The signature image encoded in <paramref name="format"/>; null when none is stored.</summary>
		public byte[] GetSignatureBinaryData(ImageFormat format)
		{
			if (m_Record.SignatureImage == null || m_Record.SignatureImage.Length == 0)
				return null;

			using (MemoryStream source = new MemoryStream(m_Record.SignatureImage))
			using (Image image = Image.FromStream(source))
			using (MemoryStream target = new MemoryStream())
			{
				image.Save(target, format);
				return target.ToArray();
			}
		}
	}
}
