/*
 * Builds and reads the responsible-party answer of a patient questionnaire. AddInfo and
 * AddThisPatientInfo fill the Responses list from a Patient record. They add a headofhouse row
 * carrying a party code, a driver's license row for RespPartyAll questions, and whatever
 * PatientQuestion adds for the chosen person. AddResponse takes stored response rows back in: it
 * keeps headofhouse itself, drops length rows, and passes every other row to the base
 * class. GetCheckedResponsibleParty reads the code back as a short.
 */
using System;

using Rallato.POAssist;
using Rallato.PORep;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// Responsible party question.
    /// </summary>
    public class ResponsiblePartyQuestion : PatientQuestion, ICloneable
    {
        /// <summary> Constructor for Responsible Party </summary>
        /// <param name="type">Type of response</param>
        /// <param name="qData">Questionnaire related to the responses</param>
        public ResponsiblePartyQuestion(eQuestionTypes type, QuestionnaireData qData)
            : base(type, qData)
        {
        }

        /// <summary>
        /// Adds the response.
        /// </summary>
        /// <param name="response">The response.</param>
        public override void AddResponse(QResponseManager response)
        {
            // Any exception while adding a row is caught here, and the method returns normally.
            try
            {
                // The headofhouse row is named from eResponsiblePartyResponseTypes and keeps its
                // raw text, e.g. "2", which GetCheckedResponsibleParty later parses.
                if (response.ResponseType == (short)eResponsiblePartyResponseTypes.headofhouse)
                {
                    this.Responses.Add(new ResponseData(((eResponsiblePartyResponseTypes)response.ResponseType).ToString(), response.ResponseText, response.ResponseType));
                }
                else if (response.ResponseType == (short)ePatientResponseTypes.len)
                { // do nothing the length is only in the response set values if the patient is in an employer question
                    // which this class cannot be. so no reason to bother genning a message or putting the data into
                    // bad data area
                }
                else
                {
                    // Every other response type is handed to PatientQuestion.AddResponse.
                    base.AddResponse(response);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Adds the this patient info.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="newHOH">The new HOH.</param>
        public void AddThisPatientInfo(Patient patient, short newHOH)
        {
            // Clears earlier answers so that only the license, head-of-house code and patient
            // details added below are held.
            this.m_Responses = null;

            // add the drivers license if it is there
            // read only if in the appt
            if (QuestionType == eQuestionTypes.RespPartyAll && patient != null && (patient.DriversLicense.Length > 0))
            {
                this.Responses.Add(new ResponseData(ePatientResponseTypes.license.ToString(), patient.DriversLicense, (short)ePatientResponseTypes.license));
            }

            // The caller's code is stored as given, e.g. newHOH 3 becomes the text "3". Unlike
            // AddInfo, this makes no family-position or deceased check.
            Responses.Add(new ResponseData(eResponsiblePartyResponseTypes.headofhouse.ToString(), newHOH.ToString(), (short)eResponsiblePartyResponseTypes.headofhouse));
            base.AddInfo(patient);
        }

        /// <summary>
        /// Adds the info.
        /// </summary>
        /// <param name="patient">The patient.</param>
        public override void AddInfo(Patient patient)
        {
            // The default code 4 stays when the patient heads the house without a qualifying
            // spouse. Trace: a head of house with FamPos Child and a Spouse set gives 1, with the
            // spouse as contact. A non-head child gives 3 and any other non-head gives 2, both
            // with the Guarantor as contact.
            short responsibleParty = 4;
            Patient contact = null;
            if (patient.IsHeadOfHouse)
            {
                if (patient.FamPos == EFamilyPosition.Child)
                {
                    contact = patient.Spouse;
                    if (contact != null)
                    {
                        responsibleParty = 1;
                    }
                }

                // This also covers a head of house who is not a child, for whom contact is never
                // set, so the code stays 4.
                if (contact == null)
                {
                    responsibleParty = 4;
                }
            }
            else
            {
                // for teen child we should not be looking at spouse info
                if (patient.FamPos == EFamilyPosition.Child)
                {
                    responsibleParty = 3;
                }
                else
                {
                    responsibleParty = 2;
                }

                contact = patient.Guarantor;
            }

            // decide if this person is still alive
            if (contact != null && (contact.Status == EPatientStatus.deceased))
            {
                // A deceased contact ends the call before any row is added, so this call writes no
                // headofhouse row.
                return;
            }

            // Responses is not cleared first here, unlike in AddThisPatientInfo. Calling AddInfo
            // twice adds a second headofhouse row, and GetCheckedResponsibleParty reads only the
            // first.
            this.Responses.Add(new ResponseData(eResponsiblePartyResponseTypes.headofhouse.ToString(), responsibleParty.ToString(), (short)eResponsiblePartyResponseTypes.headofhouse));

            // With no contact, e.g. a head of house coded 4, only the code is added and no
            // person's details are passed to the base.
            if (contact != null)
            {
                // add the drivers license if it is there
                // read only if in the appt
                if (QuestionType == eQuestionTypes.RespPartyAll && contact.DriversLicense != null)
                {
                    this.Responses.Add(new ResponseData(ePatientResponseTypes.license.ToString(), contact.DriversLicense, (short)ePatientResponseTypes.license));
                }

                base.AddInfo(contact);
            }
        }

        /// <summary>
        /// Gets the checked responsible party.
        /// </summary>
        /// <returns>Number corresponding to checked to responsible party</returns>
        public short GetCheckedResponsibleParty()
        {
            // loop over all response data
            foreach (ResponseData item in Responses)
            {
                if (item.ResponseType == (short)eResponsiblePartyResponseTypes.headofhouse)
                {
                    short resp;
                    // A value that is not a short leaves resp at 0, the same result as when no
                    // headofhouse row exists.
                    short.TryParse(item.Value, out resp);
                    return resp;
                }
            }

            return 0;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone.</returns>
        public object Clone()
        {
            // This is a shallow copy, so the clone refers to the same response list object as the
            // original.
            return this.MemberwiseClone();
        }
    }
}
