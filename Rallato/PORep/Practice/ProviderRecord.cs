/*
 * A provider of the practice (dentist or hygienist), keyed by its short provider id.
 */
using Rallato.Persist;

namespace Rallato.PORep.Practice
{
	public enum EProviderType
	{
		Dentist = 1,
		Hygienist = 2
	}

	public class ProviderRecord : Entity
	{
		public string ProviderId { get; set; } = "";
		public string FirstName { get; set; } = "";
		public string MiddleName { get; set; } = "";
		public string LastName { get; set; } = "";
		public EProviderType ProviderType { get; set; }
		public bool Inactive { get; set; }

		/// <summary>"First M Last".</summary>
		public string Name_FML
		{
			get { return (FirstName + " " + MiddleName).Trim() + " " + LastName; }
		}

		/// <summary>The providers of that type, by provider id.</summary>
		public static EntityCollection LoadByType(short providerType)
		{
			return Select<ProviderRecord>(p => (short)p.ProviderType == providerType, (a, b) => string.CompareOrdinal(a.ProviderId, b.ProviderId));
		}
	}
}
