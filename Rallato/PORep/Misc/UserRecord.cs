/*
 * One user of the practice program: the id the user logs in with and the rights the user holds,
 * kept as the permissions granted for each kind of access.
 */
using System;
using Rallato.Persist;
using Rallato.Shared.Legacy;

namespace Rallato.PORep.Misc
{
	public class UserRecord : Entity
	{
		public string UserId { get; set; }
		/// <summary>Permissions the user may read (open).</summary>
		public Password.EPermission ReadRights { get; set; }

		/// <summary>The user with that id; null when there is none.</summary>
		public static UserRecord LoadByUserId(string userId)
		{
			EntityCollection ec = Select<UserRecord>(r => r.UserId == userId);
			return ec.Count > 0 ? (UserRecord)ec[0] : null;
		}
	}
}
