/*
 * A billing (ledger) type of the practice's definitions.
 */
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class DefBillingTypeRecord : Entity
	{
		public int DefId { get; set; }
		public string Description { get; set; } = "";

		/// <summary>Every definition, by DefId.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<DefBillingTypeRecord>(null, (a, b) => a.DefId.CompareTo(b.DefId));
		}
	}
}
