/*
 * Report themes: a theme is a named set of a report's options, kept by the report's settings
 * manager, which hands out the current and the built-in default theme.
 */
namespace Rallato.Common.Interfaces.Settings
{
	/// <summary>Which report a theme belongs to; stored with the theme, so values stay fixed.</summary>
	public enum EThemeType
	{
		DailyHuddle = 1
	}

	public interface ITheme
	{
		string ThemeName { get; set; }
		EThemeType ThemeType { get; set; }
	}

	public interface ISettingsManager
	{
		ITheme CurrentTheme { get; set; }
		ITheme GetDefaultTheme();
		string GetDefaultThemeName();
	}
}
