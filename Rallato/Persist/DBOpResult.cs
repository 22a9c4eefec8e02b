/*
 * The outcome of a database write made by a business object (e.g. Patient.DbUpdate).
 */
namespace Rallato.Persist
{
	public enum EDBResult
	{
		Updated,
		Insert,
		SqlObSoleteConcurrencyConflict,
		/// <summary>Another record already holds a value that must be unique (e.g. a patient's SSN).</summary>
		DuplicateKey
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
