/*
 * A medical alert of the practice's definitions (Office Manager list).
 */
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class DefMedAlertRecord : Entity
	{
		public int DefId { get; set; }
		public string Description { get; set; } = "";

		/// <summary>Every definition, by DefId.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<DefMedAlertRecord>(null, (a, b) => a.DefId.CompareTo(b.DefId));
		}
	}
}
