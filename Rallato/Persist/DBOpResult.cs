/*
 * The outcome of a database write made by a business object (e.g. Patient.DbUpdate).
 */
namespace Rallato.Persist
{
	public enum EDBResult
	{
		Updated,
		Insert,
		SqlObSoleteConcurrencyConflict
	}

	public class DBOpResult
	{
		public DBOpResult(EDBResult result)
		{
			Result = result;
		}

		public EDBResult Result { get; private set; }
	}
}
