/*
 * Stores a single referral-source answer, taken from the patient's most recent referral, on top of
 * the general question-with-response base.
 */
using System;
using Rallato.POAssist;

namespace Rallato.Questionnaire
{
    public class ReferralQuestion : GeneralQuestionWithResponse, ICloneable
    {
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="type">The type of the question created</param>
        public ReferralQuestion(eQuestionTypes type, QuestionnaireData qData)
            :base(type, qData)
        {
            //null this out force the responses to be complete responses.
            this.Text = null;
        }

        public override void AddInfo(Patient patient)
        {
            if (patient.ByReferralMostRecent != null)
            {
                // Only the most recent referral is used; a patient without one leaves the answer
                // untouched.
                AddReferral(patient.ByReferralMostRecent.Name_TLFM);    
            }
        }

		public override void AddData(QuestionManager question)
		{
			//Get the identifying information for this question.
            UniqueID = question.QuestionUniqueID;
            IsRequired = question.IsRequired;
		}

		
		public void AddReferral(string name)
		{
            // The name is trimmed and blank names are ignored, so an empty name never replaces an
            // existing answer.
            String innerName = name.Trim();
            if (innerName.Length > 0)
            {
                Response = new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT,
                                        innerName, (short)ePatientResponseTypes.referral);
            }
		}

        public object Clone()
        {
	        // MemberwiseClone is shallow, so the clone shares the same Response object.
	        return this.MemberwiseClone();
        }

        public string GetReferral()
        {
            // With no answer set, an empty string is returned.
            if (Response == null)
            {
                return "";
            }
            return Response.Value;
        }
	}
}
