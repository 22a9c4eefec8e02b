/*
 * The practice's collections for the selected providers: patient payments, insurance payments and
 * initial balances taken in on the prior day and month to date, by payment date or, when the
 * report runs by entry date, by the day they were entered.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Finance;

namespace RptDailyHuddle
{
    public class CollectionsData
    {
        private DatabaseData m_databaseData;
        private AllProviders m_providers;

        public CollectionsData(DatabaseData db, AllProviders providers)
        {
            m_databaseData = db;
            m_providers = providers;
            prevDayPatientPayments = Sum(db.m_patientPayments, true);
            MTD_PatientPayments = Sum(db.m_patientPayments, false);
            prevDayInsurancePayments = Sum(db.m_insurancePayments, true);
            MTD_InsurancePayments = Sum(db.m_insurancePayments, false);
            prevDayInitialBalance = Sum(db.m_ititialBalance, true);
            MTD_InitialBalance = Sum(db.m_ititialBalance, false);
        }

        public decimal prevDayPatientPayments { get; private set; }
        public decimal MTD_PatientPayments { get; private set; }
        public decimal prevDayInsurancePayments { get; private set; }
        public decimal MTD_InsurancePayments { get; private set; }
        public decimal prevDayInitialBalance { get; private set; }
        public decimal MTD_InitialBalance { get; private set; }

        private decimal Sum(EntityCollection records, bool priorDay)
        {
            decimal sum = 0;
            foreach (LedgerRecord rec in records)
            {
                DateTime date = m_databaseData.m_filterOptions.ByEntryDate ? rec.CreateDate.Date : rec.Date;
                bool inPeriod = priorDay ? date == m_databaseData.m_priorDate
                    : date >= m_databaseData.m_firstDayOfThisMonth && date <= m_databaseData.m_huddleDate;
                if (inPeriod && m_providers.ProviderIsSelected(rec.ProviderId))
                    sum += rec.Amount;
            }
            return sum;
        }
    }
}
