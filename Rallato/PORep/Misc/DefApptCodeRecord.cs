/*
 * An appointment type of the practice's definitions.
 */
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class DefApptCodeRecord : Entity
	{
		public short DefId { get; set; }
		public string Description { get; set; } = "";

		/// <summary>Every definition, by DefId.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<DefApptCodeRecord>(null, (a, b) => a.DefId.CompareTo(b.DefId));
		}
	}
}
