/*
 * Holds one answer entry: an element name, a text or binary value, optional type, selected,
 * changed and item ID markers, and a fixed response type ID. WriteXml and ReadXml map the entry to
 * one XML element whose attributes appear only when set. Equals and CompareTo both key first on
 * the response type ID, then apply special value rules for phone and date entries before falling
 * back to name, value and markers.
 */
using System;
using System.Collections.Generic;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// Represents related data on insured, employer, and insurance plan.
    /// </summary>
    public class ResponseData : IComparable<ResponseData>
    {
        public static readonly string ATTRIB_TYPE_TEXT = "type";
        public static readonly string ATTRIB_SELECTED_TEXT = "selected";
        public static readonly string ATTRIB_CHANGED_TEXT = "changed";
        public static readonly string ATTRIB_ITEM_ID_TEXT = "itemId";
        /// <summary>
        /// Booleans are written as "1" and "0"; ReadXml treats any attribute text other than "1" as
        /// false.
        /// </summary>
        public static readonly string ATTRIB_TRUE_TEXT = "1";
        public static readonly string ATTRIB_FALSE_TEXT = "0";

        private string m_Name;
        private string m_Value;
        private byte[] m_Binary;
        private string m_Type;
        /// <summary>
        /// Has three states: null writes no selected attribute at all, which differs from false.
        /// </summary>
        private bool? m_Selected = null;
        private bool m_Changed;
        private string m_ItemID;
        /// <summary>
        /// Set only by the constructors. ResponseType exposes it read-only and ReadXml leaves it
        /// alone, so an entry read from XML keeps the ID it was constructed with.
        /// </summary>
        private Int16 m_ResponseID;

        /// <summary>
        /// Constructs a new instance of the ResponseData class.
        /// </summary>
        /// <param name="name">The name of the data.</param>
        /// <param name="value">The actual data.</param>
        /// <param name="type">The type of value this is.</param>
        /// <param name="selected">Whether the data was selected or not in the PracticeOffice.</param>
        /// <param name="changed">Whether the data has been modified or not.</param>
        public ResponseData(string name, string value, string type, bool? selected, bool changed, Int16 responseID)
            : this(name, value, type, selected, changed, null, responseID)
        {
        }

        public ResponseData(string name, string value, string type, bool? selected, bool changed, string itemID, Int16 responseID)
        {
            this.Name = name;
            this.Value = value;
            this.Type = type;
            this.Selected = selected;
            this.Changed = changed;
            this.ItemID = itemID;
            this.m_ResponseID = responseID;
        }

        /// <summary>
        /// Type, Selected and ItemID stay null and Changed stays false, so WriteXml emits a bare
        /// element holding only the text.
        /// </summary>
        public ResponseData(string name, string value, Int16 responseID = 0)
            : this(name, value, null, responseID)
        {
        }

        public ResponseData(string name, string value, string itemID, Int16 responseID)
        {
            this.Name = name;
            this.Value = value;
            this.ItemID = itemID;
            this.m_ResponseID = responseID;
        }

        /// <summary>
        /// Value is forced to null so that WriteXml emits the bytes as base64; ReadXml does not
        /// restore Binary and reads the text into Value instead.
        /// </summary>
        public ResponseData(string name, byte[] binary, Int16 responseID = 0)
        {
            this.Name = name;
            this.Value = null;
            this.Binary = binary;
            this.m_ResponseID = responseID;
        }

        /// <summary>
        /// Gets or sets the name of this data object.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Gets or sets the actual data for this data object.
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }


        /// <summary>
        /// Gets or sets the actual binary data for this data object (used for images).
        /// </summary>
        public byte[] Binary
        {
            get { return m_Binary; }
            set { m_Binary = value; }
        }

        /// <summary>
        /// Gets or sets the tpe of data for this data object.
        /// </summary>
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Gets or sets whether this data was selected or not in the PracticeOffice.
        /// </summary>
        public bool? Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        /// <summary>
        /// Gets or sets whether this data has been modified or not.
        /// </summary>
        public bool Changed
        {
            get { return m_Changed; }
            set { m_Changed = value; }
        }

        /// <summary>
        /// Gets or sets the order for this data.
        /// This is the other part of the compound key, along with the name.
        /// </summary>
        public string ItemID
        {
            get { return m_ItemID; }
            set { m_ItemID = value; }
        }

        /// <summary>
        /// Gets the response type ID for the data
        /// </summary>
        public Int16 ResponseType
        {
            get { return m_ResponseID; }
        }

        /// <summary>
        /// Writes one element named Name and adds each attribute only when it is set: type when
        /// non-null, selected as "1" or "0", changed only when true, and itemId when non-null.
        /// Value takes precedence over Binary, and with both null the element is empty. For
        /// example, Name "city", Value "Springfield" and Selected false give a city element with
        /// selected "0" and the text Springfield.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(Name);
            if (Type != null)
            {
                xmlWriter.WriteAttributeString(ATTRIB_TYPE_TEXT, Type);
            }
            if (Selected != null)
            {
                xmlWriter.WriteAttributeString(ATTRIB_SELECTED_TEXT, (Selected.Value ? ATTRIB_TRUE_TEXT : ATTRIB_FALSE_TEXT));
            }
            if (Changed)
            {
                xmlWriter.WriteAttributeString(ATTRIB_CHANGED_TEXT, ATTRIB_TRUE_TEXT);
            }
            if (ItemID != null)
            {
                xmlWriter.WriteAttributeString(ATTRIB_ITEM_ID_TEXT, ItemID);
            }

            if (Value != null)
            {
                xmlWriter.WriteString(Value);
            }
            else if (Binary != null)
            {
                xmlWriter.WriteBase64(Binary, 0, Binary.Length);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the element. It takes Name from that element, copies the known
        /// attributes and ignores the rest. The text is trimmed into Value; if ReadElementString
        /// throws, for example on child elements, Value keeps its old content and the error is
        /// swallowed.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader xmlReader)
        {
            Name = xmlReader.Name;
            while (xmlReader.MoveToNextAttribute())
            {
                if (ATTRIB_TYPE_TEXT.Equals(xmlReader.Name))
                {
                    Type = xmlReader.Value;
                }
                else if (ATTRIB_SELECTED_TEXT.Equals(xmlReader.Name))
                {
                    Selected = (ATTRIB_TRUE_TEXT.Equals(xmlReader.Value)) ? true : false;
                }
                else if (ATTRIB_CHANGED_TEXT.Equals(xmlReader.Name))
                {
                    Changed = (ATTRIB_TRUE_TEXT.Equals(xmlReader.Value)) ? true : false; ;
                }
                else if (ATTRIB_ITEM_ID_TEXT.Equals(xmlReader.Name))
                {
                    ItemID = xmlReader.Value;
                }
            }

            try
            {
                Value = xmlReader.ReadElementString().Trim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegates to the typed Equals after a type check, so an argument that isn't a
        /// ResponseData is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ResponseData other = obj as ResponseData;
            if (other == null)
            {
                return false;
            }

            return this.Equals(other);
        }
        public override int GetHashCode()
        {
            return m_ResponseID.GetHashCode();
        }

        /// <summary>
        /// Entries with different response type IDs are never equal. The comparison branch is
        /// chosen by this entry's Name and ResponseType alone, not by those of other.
        /// </summary>
        public bool Equals(ResponseData other)
        {
            if (other == null)
            {
                return false;
            }

            if (m_ResponseID.Equals(other.m_ResponseID))
            {
                // Phone entries are compared only after QuestionnaireData.StripPhone runs on both
                // values, so formatting that StripPhone removes doesn't count.
                if (Name != null && Name.Equals(QuestionnaireData.PHONE_TYPE_TEXT))
                {
                    string left = QuestionnaireData.StripPhone(Value);
                    string right = QuestionnaireData.StripPhone(other.Value);
                    return string.Equals(left, right);

                }
                else if ((Name != null && Name.Equals(QuestionnaireData.DATE_TYPE_TEXT)) || (ResponseType == (Int16)eResponseTypes.IS_DATE))
                {
                    // For date entries, identical text is equal at once. Otherwise both values
                    // must parse with the current culture to the same DateTime, so "1/5/2000" and
                    // "01/05/2000" match. A value that fails to parse, null included, makes the
                    // entries unequal.
                    if (string.Equals(this.Value, other.Value))
                    {
                        return true;
                    }

                    DateTime myDate = DateTime.MinValue;
                    DateTime otherDate = DateTime.MinValue;
                    try
                    {
                        myDate = DateTime.Parse(this.Value);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    try
                    {
                        otherDate = DateTime.Parse(other.Value);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    return myDate.Equals(otherDate);
                }
                else if (string.Equals(Name, other.Name))
                {
                    // Other entries need the same Name, the same trimmed value compared
                    // case-insensitively in the current culture, exactly the same ItemID and Type,
                    // and the same Selected with null counted as false; Changed and Binary are
                    // ignored. For example, "Main St " and "main st" are equal.
                    string myVal = (Value != null ? Value.Trim() : Value);
                    string otherVal = (other.Value != null ? other.Value.Trim() : other.Value);
                    if (string.Equals(myVal, otherVal, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(ItemID, other.ItemID) &&
                        string.Equals(Type, other.Type) &&
                        Selected.GetValueOrDefault(false) == other.Selected.GetValueOrDefault(false))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sorts by response type ID first, and null sorts before any entry. Ties use the same
        /// phone and date cases as Equals, picked by name only when both entries share that name,
        /// except that an unparsable date falls back to plain string order instead of deciding
        /// the result outright.
        /// </summary>
        public int CompareTo(ResponseData other)
        {
            if (other == null)
            {
                return 1;
            }

            int rtnVal = m_ResponseID.CompareTo(other.m_ResponseID);
            if (rtnVal == 0)
            {
                if (Name != null && Name.Equals(QuestionnaireData.PHONE_TYPE_TEXT) && Name.Equals(other.Name))
                {
                    string left = QuestionnaireData.StripPhone(Value);
                    string right = QuestionnaireData.StripPhone(other.Value);
                    return string.Compare(left, right);

                }
                else if ((Name != null && Name.Equals(QuestionnaireData.DATE_TYPE_TEXT) && Name.Equals(other.Name)) || (ResponseType == (Int16)eResponseTypes.IS_DATE))
                {
                    if (string.Equals(this.Value, other.Value))
                    {
                        return 0;
                    }

                    DateTime myDate = DateTime.MinValue;
                    DateTime otherDate = DateTime.MinValue;
                    try
                    {
                        myDate = DateTime.Parse(this.Value);
                    }
                    catch (Exception)
                    {
                        return string.Compare(this.Value, other.Value);
                    }
                    try
                    {
                        otherDate = DateTime.Parse(other.Value);
                    }
                    catch (Exception)
                    {
                        return string.Compare(this.Value, other.Value);
                    }

                    return DateTime.Compare(myDate, otherDate);
                }

                // Remaining ties are broken by Name, then Value ignoring case, then ItemID, then
                // Type, then Selected with null before false before true. In each string step a
                // null string sorts before a non-null one.
                rtnVal = string.Compare(Name, other.Name);
                if (rtnVal == 0)
                {
                    rtnVal = string.Compare(Value, other.Value, true);
                    if (rtnVal == 0)
                    {
                        rtnVal = string.Compare(ItemID, other.ItemID);
                        if (rtnVal == 0)
                        {
                            rtnVal = string.Compare(Type, other.Type);
                            if (rtnVal == 0)
                            {
                                if (this.Selected == other.Selected)
                                {
                                    rtnVal = 0;
                                }
                                else if (this.Selected == (bool?)null)
                                {
                                    rtnVal = -1;
                                }
                                else if (other.Selected == (bool?)null)
                                {
                                    rtnVal = 1;
                                }
                                else if (this.Selected.Value == false && other.Selected.Value == true)
                                {
                                    rtnVal = -1;
                                }
                                else
                                {
                                    rtnVal = 1;
                                }
                            }
                        }
                    }
                }
            }

            return rtnVal;
        }

        /// <summary>
        /// Makes a shallow copy: the Binary array is shared with the original, so changing its
        /// bytes affects both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
