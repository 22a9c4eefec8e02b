/*
 * Text formatting shared by the reports: amounts, dates and phone numbers the patient asked to
 * keep private.
 */
using System;
using System.Globalization;

namespace Rallato.ReportBase
{
	public static class Utilities
	{
		/// <summary>PatientRecord.PrivacyFlags bit: the patient's phone numbers are not to be printed.</summary>
		private const byte PrivatePhoneFlag = 0x01;

		/// <summary>An amount with two decimals and thousands separators, no currency sign: 1234.5 gives "1,234.50".</summary>
		public static string GetMoneyString(decimal amount)
		{
			return amount.ToString("#,##0.00", CultureInfo.InvariantCulture);
		}

		/// <summary>As GetMoneyString(amount); with <paramref name="parensForNegative"/> a negative amount is shown as "(12.00)".</summary>
		public static string GetMoneyString(decimal amount, bool parensForNegative)
		{
			if (parensForNegative && amount < 0)
				return "(" + GetMoneyString(-amount) + ")";
			return GetMoneyString(amount);
		}

		/// <summary>MM/dd/yyyy; "" for an unset date (MinValue).</summary>
		public static string GetDateString(DateTime date)
		{
			return date == DateTime.MinValue ? "" : date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
		}

		/// <summary>The phone number, or "Private" when the patient's privacy flags keep phone numbers private.</summary>
		public static string CheckForPrivatePhone(byte privacyFlags, string phone)
		{
			return (privacyFlags & PrivatePhoneFlag) != 0 ? "Private" : phone;
		}
	}

	/// <summary>The reports' texts that a practice can word its own way ([STRINGS] of Rallato.ini); the key otherwise.</summary>
	public static class StringManager
	{
		public static string GetString(string key)
		{
			return Rallato.Shared.Nondb.RegFuncs.GetInfString("STRINGS", key, key);
		}
	}
}
