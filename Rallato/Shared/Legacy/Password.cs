/*
 * The logged-in user and the rights check. Login loads the user's record from the data folder;
 * an unknown user is not logged in and holds no rights. CheckRights with several permissions
 * OR-ed together asks for all of them.
 */
using System;
using Rallato.PORep.Misc;

namespace Rallato.Shared.Legacy
{
	public static class Password
	{
		[Flags]
		public enum EPermission
		{
			EFormsManager = 0x0001,
			ETabletManager = 0x0002
		}

		public enum EPermTypes
		{
			ePTRead
		}

		private static UserRecord s_User;

		/// <summary>Logs in the user with that id; false (nobody logged in) when there is no such user.</summary>
		public static bool Login(string userId)
		{
			s_User = UserRecord.LoadByUserId(userId);
			return s_User != null;
		}

		/// <summary>Id of the logged-in user; null when nobody is logged in.</summary>
		public static string GetLoggedUserId()
		{
			return s_User != null ? s_User.UserId : null;
		}

		/// <summary>True when the logged-in user holds that kind of access to every permission in <paramref name="permissions"/>.</summary>
		public static bool CheckRights(EPermission permissions, EPermTypes type)
		{
			if (s_User == null) return false;
			EPermission held = type == EPermTypes.ePTRead ? s_User.ReadRights : 0;
			return (held & permissions) == permissions;
		}
	}
}
