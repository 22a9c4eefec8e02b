/*
 * Holds one referral act record with a doctor name and a description. The name and description
 * start as empty strings, and the record is set only through the constructor.
 */
using Rallato.Persist;
using Rallato.CoreData;
using Rallato.PORep.Economics;
using Rallato.PORep.Referral;
using Rallato.Shared.EconomicsEngine;
using Rallato.Shared.Nondb;
using Rallato.Shared.TreatmentBill;

namespace RptDailyHuddle
{
    public class ReferredToData
    {
        public string m_doctorName;
        public string m_discription;

        public ReferralActsRec m_referralActRec { get; private set; }

        public ReferredToData(ReferralActsRec referralActRec)
        {
            m_referralActRec = referralActRec;
            m_doctorName = "";
            m_discription = "";
        }
    }
}
