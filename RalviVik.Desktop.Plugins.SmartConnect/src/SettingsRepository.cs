/*
 * Holds ApplicationSettings in memory and persists them as XML through DataContractSerializer, by
 * default in a file under the user's local application data. The constructor loads at once, so
 * Settings is never null afterwards: a missing, unreadable or unusable file yields fresh defaults
 * and a logged warning. Save and Load share one lock, so they never interleave on the same
 * instance, and Save only logs errors instead of throwing them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	public class SettingsRepository : ISettingsRepository
	{

		#region Fields
		private static readonly ILogger logger = Logger.GetLogger(typeof(SettingsRepository));
		/// <summary>
		/// Guards both Save and Load so a save cannot write while a load reads, or the reverse.
		/// </summary>
		private readonly object lockObject = new object();

		private readonly string settingsLocation;
		public ApplicationSettings Settings { get; private set; }
		#endregion

		#region Constructors

		public SettingsRepository() : this(GetDefaultLocation())
		{

		}

		public SettingsRepository(string location)
		{
			settingsLocation = location;
			Load();
		}

		#endregion

		#region Methods

		private static string GetDefaultLocation()
		{
			var localAppDataLocation = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

			return Path.Combine(localAppDataLocation, "RalviVik", "Desktop", "SmartConnectSettings.xml");
		}

		public void Save()
		{
			lock (lockObject)
			{
				try
				{
					// write current settings to file
					var location = Path.GetDirectoryName(settingsLocation);
					// Creates the parent folder on first save.
					if (!Directory.Exists(location))
					{
						Directory.CreateDirectory(location);
					}
					// FileMode.Create truncates an existing file, so the whole previous content is
					// replaced.
					using (var fileStream = new FileStream(settingsLocation, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						var dataContractSerializer = new DataContractSerializer(typeof(ApplicationSettings));

						dataContractSerializer.WriteObject(fileStream, Settings);
					}
				}
				catch (Exception e)
				{
					logger.Error("Could not save settings to filesystem.", e);
				}
			}
		}

		public void Load()
		{
			lock (lockObject)
			{
				ApplicationSettings settings = null;

				// try to load previous settings from disk
				if (File.Exists(settingsLocation))
				{
					try
					{
						using (var fileStream = new FileStream(settingsLocation, FileMode.Open, FileAccess.Read, FileShare.None))
						{
							var dataContractSerializer = new DataContractSerializer(typeof(ApplicationSettings));
							// A root of another type turns into null here and is then handled like
							// a failed read.
							settings = dataContractSerializer.ReadObject(fileStream) as ApplicationSettings;
						}
					}
					catch (Exception e)
					{
						logger.Error("Could not load settings from filesystem.", e);
					}

					if (settings == null)
					{
						logger.Warning("Settings file was found but deserialization didn't result in usable data. User will loose smart connect settings...");
					}
				}
				else
				{
					logger.Warning("No settings file found. Searchpath was: " + settingsLocation);
				}

				// Falls back to defaults in every failure case, so callers can use Settings
				// without a null check.
				Settings = settings ?? new ApplicationSettings();
			}
		}
		#endregion

	}
}
