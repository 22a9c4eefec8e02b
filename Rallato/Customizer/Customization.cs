/*
 * Restores and stores the UI state of customizable forms, per logged-in user, in the data folder
 * (table CustomizationRecord). Apply hands the form what was stored for it and calls nothing when
 * nothing was stored yet; Save replaces what was stored with what the form hands over.
 */
using System;
using System.Collections.Generic;
using Rallato.Shared.Legacy;

namespace Rallato.Customizer
{
	public static class Customization
	{
		public static void Apply(ICustomizable target, ECustomizationType type)
		{
			CustomizationInfo info = Info(target, type);
			CustomizerCollection cc = new CustomizerCollection();
			foreach (CustomizationRecord r in CustomizationRecord.LoadFor(info.UserId, type, info.LookupKey))
				cc.Entries[r.EntryKey] = r.Value;
			if (cc.Entries.Count > 0)
				target.ApplyResourceSetting(info, cc);
		}

		public static void Save(ICustomizable target, ECustomizationType type)
		{
			CustomizationInfo info = Info(target, type);
			if (target.SkipSave(info)) return;
			CustomizerCollection cc = target.GetSaveSetting(info) as CustomizerCollection;
			if (cc == null) return;
			foreach (CustomizationRecord r in CustomizationRecord.LoadFor(info.UserId, type, info.LookupKey))
				r.Delete();
			foreach (KeyValuePair<string, string> e in cc.Entries)
				new CustomizationRecord { UserId = info.UserId, Type = type, LookupKey = info.LookupKey, EntryKey = e.Key, Value = e.Value }.Save();
		}

		private static CustomizationInfo Info(ICustomizable target, ECustomizationType type)
		{
			return new CustomizationInfo(target.LookupKey, type, Password.GetLoggedUserId() ?? "");
		}
	}
}
