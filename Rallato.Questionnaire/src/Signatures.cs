/*
 * Collects the patient, provider and witness signatures for a questionnaire's XML. The constructor
 * loads each signer whose ID is positive into that signer's own list of ResponseData entries.
 * WriteXml then writes one signature element for each list that exists, tagged with its type.
 */
#region

using System.Collections.Generic;
using System.Xml;
using System.Drawing.Imaging;

#endregion

namespace Rallato.Questionnaire
{
    public class Signatures
    {
        private List<ResponseData> m_PatientSignature;
        private List<ResponseData> m_ProviderSignature;
        private List<ResponseData> m_WitnessSignature;

        // ==================================

        public List<ResponseData> PatientSignature
        {
            // Created lazily with room for four entries, the most AddNewSignature adds (name,
            // date, image, relation).
            get { if (m_PatientSignature == null) m_PatientSignature = new List<ResponseData>(4); return m_PatientSignature; }
            set { m_PatientSignature = value; }
        }

        public List<ResponseData> ProviderSignature
        {
            get { if (m_ProviderSignature == null) m_ProviderSignature = new List<ResponseData>(4); return m_ProviderSignature; }
            set { m_ProviderSignature = value; }
        }

        public List<ResponseData> WitnessSignature
        {
            get { if (m_WitnessSignature == null) m_WitnessSignature = new List<ResponseData>(4); return m_WitnessSignature; }
            set { m_WitnessSignature = value; }
        }

        // ------------------------------------------

        public Signatures(int patientID, string relation, int providerID, int witnessID)
        {
            // An ID of zero or below leaves that list null, which keeps its signature element out
            // of the XML; only the patient entry gets a relation.
            if (patientID > 0)
                AddNewSignature(patientID, PatientSignature, relation);
            if (providerID > 0)
                AddNewSignature(providerID, ProviderSignature, null);
            if (witnessID > 0)
                AddNewSignature(witnessID, WitnessSignature, null);
        }

        /// <summary>
        /// Appends entries in the order name, date, image and, when relation is non-null, relation;
        /// the date uses the current culture's short date pattern and the image is encoded as JPEG.
        /// </summary>
        private void AddNewSignature(int ID, List<ResponseData> list, string relation)
        {
            Signature signature = new Signature(ID);
            list.Add(new ResponseData("name", signature.SignerName));
            list.Add(new ResponseData("date", signature.SignedDate.ToShortDateString()));
            list.Add(new ResponseData("image", signature.GetSignatureBinaryData(ImageFormat.Jpeg)));
            if (relation != null)
                list.Add(new ResponseData("relation", relation));
        }

        // --------------------- Read/Write Xml ------------------------

        public void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Signatures");

            WriteSignatureXml(xmlWriter, m_PatientSignature, "patient");
            WriteSignatureXml(xmlWriter, m_ProviderSignature, "provider");
            WriteSignatureXml(xmlWriter, m_WitnessSignature, "witness");

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads the fields rather than the properties, so an untouched list is skipped, while a
        /// list that was read through its property but left empty still writes an empty signature
        /// element with only its type attribute.
        /// </summary>
        private void WriteSignatureXml(XmlWriter xmlWriter, List<ResponseData> responses, string type)
        {
            if (responses != null)
            {
                xmlWriter.WriteStartElement("signature");
                xmlWriter.WriteAttributeString("type", type);
                foreach (ResponseData response in responses)
                    response.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        public void ReadXml(XmlReader xmlReader)
        {
            xmlReader.Read();
        }
        //----------------------- END Read/Write --------------------------
    }
}
