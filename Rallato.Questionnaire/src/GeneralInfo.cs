/*
 * Holds the practice contact block placed at the top of a questionnaire's XML. Each field is a
 * ResponseData tagged with its element name and filled from the cached practice record when the
 * object is built. WriteXml writes the fields inside a GeneralInfo element. A null field is left
 * out of the output, so Clear hides the contact block while keeping the chosen style.
 */
using System.Xml;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// The constructor reads RallatoSysCache.Practice, so that cache must be filled before any
    /// instance is created.
    /// </summary>
    public class GeneralInfo
    {
        /// <summary>
        /// Each field stays null until its setter runs, and null is what keeps it out of the XML;
        /// Clear relies on this to hide the contact details.
        /// </summary>
        private ResponseData m_Style;
        private ResponseData m_Doctor;
        private ResponseData m_Website;
        private ResponseData m_Email;
        private ResponseData m_Phone;
        private ResponseData m_Street1;
        private ResponseData m_Street2;
        private ResponseData m_City;
        private ResponseData m_State;
        private ResponseData m_Zip;

        /// <summary>
        /// Style starts as "[None]"; Website and Email are not prefilled, so a fresh instance
        /// writes every field except those two.
        /// </summary>
        public GeneralInfo() 
        {
            this.Style = "[None]";
            this.Doctor = Rallato.POAssist.RallatoSysCache.Practice.Title;
            this.Phone = Rallato.POAssist.RallatoSysCache.Practice.Phone;
            this.Street1 = Rallato.POAssist.RallatoSysCache.Practice.Street;
            this.Street2 = Rallato.POAssist.RallatoSysCache.Practice.Street2;
            this.City = Rallato.POAssist.RallatoSysCache.Practice.City;
            this.State = Rallato.POAssist.RallatoSysCache.Practice.State;
            this.Zip = Rallato.POAssist.RallatoSysCache.Practice.ZipCode;
        }

        public void Clear() 
        {
            // this will leave the Style value as it was.. which allows user to have this checked and stay checked with a new questionnaire
            m_Doctor = null;
            m_Phone = null;
            m_Street1 = null;
            m_Street2 = null;
            m_City = null;
            m_State = null;
            m_Zip = null;
            m_Website = null;
            m_Email = null;
        }

        /// <summary>
        /// Every setter builds a new ResponseData even when given null, so assigning null still
        /// writes an element, unlike Clear, which nulls the field; the getters return null for a
        /// field that was never set or was cleared.
        /// </summary>
        public string Style {
            get { if(m_Style==null) return null; else return m_Style.Value; }
            set { m_Style = new ResponseData("style", value); }
        }

        public string Doctor
        {
            get { if(m_Doctor==null) return null; else return m_Doctor.Value; }
            set { m_Doctor = new ResponseData("doctor", value); }
        }

        public string Website 
        {
            get { if(m_Website==null) return null; else return m_Website.Value; }
            set { m_Website = new ResponseData("website", value); }
        }

        public string Email
        {
            get { if(m_Email==null) return null; else return m_Email.Value; }
            set { m_Email = new ResponseData("email", value); }
        }

        public string Phone
        {
            get { if(m_Phone==null) return null; else return m_Phone.Value; }
            set { m_Phone = new ResponseData("phone", value); }
        }

        public string Street1
        {
            get { if(m_Street1==null) return null; else return m_Street1.Value; }
            set { m_Street1 = new ResponseData("street1", value); }
        }
        public string Street2
        {
            get { if(m_Street2==null) return null; else return m_Street2.Value; }
            set { m_Street2 = new ResponseData("street2", value); }
        }
        public string City
        {
            get { if(m_City==null) return null; else return m_City.Value; }
            set { m_City = new ResponseData("city", value); }
        }
        public string State
        {
            get { if(m_State==null) return null; else return m_State.Value; }
            set { m_State = new ResponseData("state", value); }
        }
        public string Zip 
        {
            get { if(m_Zip==null) return null; else return m_Zip.Value; }
            set { m_Zip = new ResponseData("zip", value); }
        }

        /// <summary>
        /// Children are written in a fixed order: style, doctor, website, email, phone, street1,
        /// street2, city, state, zip, each skipped when its field is null. For example, after Clear
        /// with Style kept, the element holds only the style child.
        /// </summary>
        public void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("GeneralInfo");

            if(m_Style!=null) m_Style.WriteXml(xmlWriter);
            if(m_Doctor!=null) m_Doctor.WriteXml(xmlWriter);
            if(m_Website!=null) m_Website.WriteXml(xmlWriter);
            if(m_Email!=null) m_Email.WriteXml(xmlWriter);
            if(m_Phone!=null) m_Phone.WriteXml(xmlWriter);
            if(m_Street1!=null) m_Street1.WriteXml(xmlWriter);
            if(m_Street2!=null) m_Street2.WriteXml(xmlWriter);
            if(m_City!=null) m_City.WriteXml(xmlWriter);
            if(m_State!=null) m_State.WriteXml(xmlWriter);
            if(m_Zip!=null) m_Zip.WriteXml(xmlWriter);
            
            xmlWriter.WriteEndElement();
        }

        public void ReadXml(XmlReader xmlReader)
        {
            xmlReader.Read();
        }
    }
}
