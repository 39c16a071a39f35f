/*
 * Reads and writes the user settings stored as appSettings entries in a given configuration file,
 * mapping them to and from a UserSettings object. The constructor requires the file to exist.
 * GetAllUserSettings adds any expected keys that are missing, so that Save, which only assigns to
 * existing keys, can find them. Both methods log exceptions instead of throwing.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

using log4net;

using KF;
using KF.Model;

namespace KF {
	public class UserSettingsBackend {
		private static readonly ILog log  = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private string configurationFile = string.Empty;

		public UserSettingsBackend(string configurationFile) {
			if (!File.Exists(configurationFile))
				throw new Exception("Fehler beim Laden der Konfigurationsdatei:" + Environment.NewLine + Environment.NewLine + Constants.CONFIGURATION_FILE);

			this.configurationFile = configurationFile;
		}

		/// <summary>
		/// Any key from CONFIGURATION_KEYS that is missing is added with an empty value and the
		/// file is saved, so later lookups find the key. Parsing an empty VAT or boolean value
		/// throws; that is logged, and the settings read before that key are returned.
		/// </summary>
		public UserSettings GetAllUserSettings() {
			UserSettings userSettings = null;

			try {
				// Mapping the file lets ConfigurationManager open it as an executable's
				// configuration, separate from the running program's own config file.
				ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
				fileMap.ExeConfigFilename = this.configurationFile;
				System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

				bool keysAdded = false;
				foreach (string s in Constants.CONFIGURATION_KEYS) {
					if (config.AppSettings.Settings[s] == null) {
						config.AppSettings.Settings.Add(s, string.Empty);
						keysAdded = true;
					}
				}

				// The file is written back only when keys were added.
				if (keysAdded.Equals(true))
					config.Save();

				userSettings = new UserSettings();
				userSettings.DatabasePath = config.AppSettings.Settings["DatabasePath"].Value.ToString();
				// double.Parse uses the current culture, the same culture ToString uses in Save,
				// so a value such as 19.5 round-trips as long as the culture settings stay the
				// same.
				userSettings.VAT1 = double.Parse(config.AppSettings.Settings["VAT1"].Value.ToString());
				userSettings.VAT2 = double.Parse(config.AppSettings.Settings["VAT2"].Value.ToString());
				userSettings.PersonnelCosts = double.Parse(config.AppSettings.Settings["PersonnelCosts"].Value.ToString());
				userSettings.LicenseName = config.AppSettings.Settings["LicenseName"].Value.ToString();
				userSettings.LicenseKey = config.AppSettings.Settings["LicenseKey"].Value.ToString();
				// bool.Parse accepts "True" or "False" in any letter case, which covers the form
				// Save writes.
				userSettings.CheckForUpdates = bool.Parse(config.AppSettings.Settings["CheckForUpdates"].Value.ToString());

				userSettings.HasChanged = false;
			}
			catch (Exception x) { log.Error("Caught the following exception: ", x); }

			return userSettings;
		}

		/// <summary>
		/// Assigns every value to its existing key. A key absent from the file makes the indexer
		/// return null and the assignment throw, which is only logged, so GetAllUserSettings should
		/// run first. HasChanged is cleared only when saving succeeds.
		/// </summary>
		public void Save(UserSettings userSettings) {
			try {
				ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
				fileMap.ExeConfigFilename = this.configurationFile;
				System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

				config.AppSettings.Settings["DatabasePath"].Value = userSettings.DatabasePath;
				config.AppSettings.Settings["VAT1"].Value = userSettings.VAT1.ToString();
				config.AppSettings.Settings["VAT2"].Value = userSettings.VAT2.ToString();
				config.AppSettings.Settings["PersonnelCosts"].Value = userSettings.PersonnelCosts.ToString();
				config.AppSettings.Settings["LicenseName"].Value = userSettings.LicenseName;
				config.AppSettings.Settings["LicenseKey"].Value = userSettings.LicenseKey;
				config.AppSettings.Settings["CheckForUpdates"].Value = userSettings.CheckForUpdates.ToString();

				// Modified mode writes only the settings whose values changed.
				config.Save(ConfigurationSaveMode.Modified);

				userSettings.HasChanged = false;
			}
			catch (Exception x) { log.Error("Caught the following exception: ", x); }
		}
	}
}
