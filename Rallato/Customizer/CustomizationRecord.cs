/*
 * One stored customization entry: the value kept under one entry key of one form's settings
 * (LookupKey) of one kind, for one user.
 */
using System;
using Rallato.Persist;

namespace Rallato.Customizer
{
	public class CustomizationRecord : Entity
	{
		public string UserId { get; set; }
		public ECustomizationType Type { get; set; }
		public string LookupKey { get; set; }
		public string EntryKey { get; set; }
		public string Value { get; set; }

		/// <summary>The entries stored for that user, kind and form, in stored order.</summary>
		public static EntityCollection LoadFor(string userId, ECustomizationType type, string lookupKey)
		{
			return Select<CustomizationRecord>(r => r.UserId == userId && r.Type == type && r.LookupKey == lookupKey);
		}
	}
}
