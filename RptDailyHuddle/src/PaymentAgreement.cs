/*
 * The payment agreement of a family (filed under the guarantor): the balance left under it, the
 * installment that is past due, and the last payment.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Finance;

namespace RptDailyHuddle
{
    public class PaymentAgreement
    {
        private EPaymentAgreementState m_state;

        public PaymentAgreement(int guarantorId)
        {
            m_state = EPaymentAgreementState.NoAgreement;
            LastPayment = DateTime.MinValue;
            EntityCollection agreements = PaymentAgreementRecord.SelectByGuarId(guarantorId);
            if (agreements.Count > 0)
            {
                PaymentAgreementRecord rec = (PaymentAgreementRecord)agreements[0];
                m_state = EPaymentAgreementState.HasAgreement;
                PayAgreementBalance = rec.Balance;
                LastPayment = rec.LastPayment;
                // The installment is past due once its due date has gone by unpaid.
                if (rec.NextDueDate != DateTime.MinValue && rec.NextDueDate < DateTime.Today)
                {
                    PastDueAmount = rec.AmountDue;
                }
            }
        }

        public decimal PayAgreementBalance { get; private set; }
        public decimal PastDueAmount { get; private set; }
        public DateTime LastPayment { get; private set; }

        public bool HasPaymentAgreementPastDue()
        {
            return m_state == EPaymentAgreementState.HasAgreement && PastDueAmount > 0;
        }
    }
}
