/*
 * One row of an insurance coverage table (the table InsTabId, which a carrier's InsuranceTableId
 * names): the share of a procedure code's fee the plan covers.
 */
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Misc.Guestimate
{
	public class InsTab2Record : Entity
	{
		protected override string KeyName { get { return "InsTab2Id"; } }

		public int InsTab2Id { get; set; }
		public int InsTabId { get; set; }
		public string ProcCode { get; set; }
		public short CoveragePercent { get; set; }

		/// <summary>The rows of coverage table <paramref name="insTabId"/>.</summary>
		public static EntityCollection LoadInsTab2ByInsTabId(Connection connection, int insTabId)
		{
			return Select<InsTab2Record>(r => r.InsTabId == insTabId);
		}
	}
}
