/*
 * One medical-alert definition of the practice (the list the patients' alerts are chosen from).
 */
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class DefMedAlertRecord : Entity
	{
		protected override string KeyName { get { return "DefId"; } }

		public int DefId { get; set; }
		public string Description { get; set; } = "";

		/// <summary>All definitions, in DefId order.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<DefMedAlertRecord>(null, (a, b) => a.DefId.CompareTo(b.DefId));
		}
	}
}
