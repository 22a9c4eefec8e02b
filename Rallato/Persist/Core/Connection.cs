/*
 * An open connection to the practice database, handed to the record queries; null there means the
 * default connection. The c-tree replacement opens each table on use, so a connection holds nothing.
 */
namespace Rallato.Persist.Core
{
	public class Connection
	{
	}

	public class Manager
	{
		public Connection CreateConnection()
		{
			return new Connection();
		}
	}
}
