/*
 * A form whose UI state is kept per user between sessions: it names the key its settings are
 * stored under, hands over what to store and applies what was stored.
 */
namespace Rallato.Customizer
{
	public interface ICustomizable
	{
		/// <summary>Key the settings are stored under.</summary>
		string LookupKey { get; }

		/// <summary>True to leave the stored settings as they are.</summary>
		bool SkipSave(CustomizationInfo custInfo);

		/// <summary>The settings to store (a CustomizerCollection).</summary>
		object GetSaveSetting(CustomizationInfo custInfo);

		/// <summary>Applies the settings stored earlier.</summary>
		void ApplyResourceSetting(CustomizationInfo custInfo, object savedSettings);
	}

	/// <summary>Which stored settings a customization is about.</summary>
	public enum ECustomizationType
	{
		User,
		DesignTime,
		ctRestoreWindowPos
	}

	/// <summary>What a customization call is about: the form's key, the kind and the user.</summary>
	public class CustomizationInfo
	{
		public CustomizationInfo(string lookupKey, ECustomizationType type, string userId)
		{
			LookupKey = lookupKey;
			Type = type;
			UserId = userId;
		}

		public string LookupKey { get; private set; }
		public ECustomizationType Type { get; private set; }
		public string UserId { get; private set; }
	}
}
