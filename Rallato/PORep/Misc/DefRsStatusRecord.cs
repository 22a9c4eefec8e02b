/*
 * An appointment status of the practice's definitions. Description holds a one-character marker, the
 * 10-character short name and then the long text.
 */
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class DefRsStatusRecord : Entity
	{
		public short DefId { get; set; }
		public string Description { get; set; } = "";

		/// <summary>Every definition, by DefId.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<DefRsStatusRecord>(null, (a, b) => a.DefId.CompareTo(b.DefId));
		}
	}
}
