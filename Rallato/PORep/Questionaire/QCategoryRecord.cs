/*
 * One questionnaire category (forms are filed under one by QFormRecord.CategoryID).
 */
using Rallato.Persist;

namespace Rallato.PORep.Questionaire
{
	public class QCategoryRecord : Entity
	{
		protected override string KeyName { get { return "CategoryID"; } }

		public short CategoryID { get; set; }
		public string Description { get; set; }

		/// <summary>All categories, in key order.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<QCategoryRecord>(null, (a, b) => a.CategoryID.CompareTo(b.CategoryID));
		}
	}
}
