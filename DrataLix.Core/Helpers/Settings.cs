/*
 * Exposes typed, persisted app preferences as static properties, each reading and writing one key
 * through the plugin's settings store. Getters return a fixed default when a key was never
 * written, and setters overwrite the stored value.
 */
using System;
using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace DrataLix.Core.Helpers
{
  /// <summary>
  /// This is the Settings static class that can be used in your Core solution or in any
  /// of your client applications. All settings are laid out the same exact way with getters
  /// and setters. 
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// Fetched again on every access rather than cached, so each property goes through the current
    /// plugin instance.
    /// </summary>
    private static ISettings AppSettings
    {
      get
      {
        return CrossSettings.Current;
      }
    }

    #region Setting Constants

		/// <summary>
		/// Each key names a stored entry; renaming one makes previously saved values unreachable,
		/// and reads then return the default.
		/// </summary>
		private const string SettingsKey = "settings_key";

		private const string UsernameKey = "username_key";

		private const string ScannerHelpKey = "scanner_help_key";

		private const string AppHelpKey = "app_help_key";

		private const string RememberUserKey = "remember_me_key";

		private const string PendingUrlKey = "pending_url_key";

		private const string PendingUrlTimeStampKey = "pending_url_timestamp_key";
		
		private static readonly string SettingsDefault = string.Empty;

    #endregion


    public static string GeneralSettings
    {
      get
      {
        return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
      }
      set
      {
        AppSettings.AddOrUpdateValue(SettingsKey, value);
      }
    }

		public static string Username {
			get {
				// Null when no username has been stored.
				return AppSettings.GetValueOrDefault<string> (UsernameKey, null);
			}
			set {
				AppSettings.AddOrUpdateValue<string> (UsernameKey, value);
			}
		}

		public static string PendingUrlForShopDeepLink{
			get{
				return AppSettings.GetValueOrDefault<string>(PendingUrlKey, null);
			}
			set{
				// The URL and its timestamp are separate entries; setting one leaves the other
				// unchanged, so callers set both.
				AppSettings.AddOrUpdateValue<string>(PendingUrlKey, value);
			}
		}

		public static DateTime PendingUrlForShopDeepLinkCreateTimeStamp {
			get {
				// The default is recomputed on each read as three years before now, so an unset
				// timestamp always reads as three years old.
				return AppSettings.GetValueOrDefault<DateTime> (PendingUrlTimeStampKey, DateTime.Now.AddYears(-3));
			}
			set {
				AppSettings.AddOrUpdateValue<DateTime> (PendingUrlTimeStampKey, value);
			}
		}

		public static bool ScannerInstructionsShown {
			get {
				return AppSettings.GetValueOrDefault<bool> (ScannerHelpKey, false);
			}
			set {
				AppSettings.AddOrUpdateValue<bool> (ScannerHelpKey, value);
			}
		}

		public static bool AppInstructionsShown{
			get {
				return AppSettings.GetValueOrDefault<bool> (AppHelpKey, false);
			}
			set {
				AppSettings.AddOrUpdateValue<bool> (AppHelpKey, value);
			}
		}

		public static bool RememberUserCredentials{
			get {
				return AppSettings.GetValueOrDefault<bool> (RememberUserKey, false);
			}
			set {
				AppSettings.AddOrUpdateValue<bool> (RememberUserKey, value);
			}
		}
	}
}
