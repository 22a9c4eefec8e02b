/*
 * A continuing-care (recall) type. The practice's definitions are the rows with PatientId 0; a
 * patient may carry own variants.
 */
using Rallato.Persist;

namespace Rallato.PORep
{
	public class RecallTypeRecord : Entity
	{
		public int RecallId { get; set; }
		public int PatientId { get; set; }
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";

		public static EntityCollection SelectByPatId(int patientId)
		{
			return Select<RecallTypeRecord>(r => r.PatientId == patientId, (a, b) => a.RecallId.CompareTo(b.RecallId));
		}
	}
}
