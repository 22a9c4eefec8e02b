/*
 * Treatment case status records keyed by their case id, one a case.
 */
using System.Collections.ObjectModel;
using Rallato.PORep.TreatmentPlan;

namespace RptDailyHuddle
{
    public class TxCaseStatusRecordCollection : KeyedCollection<int, TxCaseStatusRecord>
    {
        protected override int GetKeyForItem(TxCaseStatusRecord item)
        {
            return item.CaseId;
        }
    }
}
