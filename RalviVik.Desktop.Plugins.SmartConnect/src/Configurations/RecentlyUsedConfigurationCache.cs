/*
 * Keeps a most-recently-used list of configuration GUIDs for the current target system, holding at
 * most three entries, inside the settings repository. Both Add overloads fetch or create the
 * settings entry for the current target system, move each GUID to the front, trim the list to
 * maxLength, save, and raise Changed. When there is no current target system or its user name is
 * empty, Add does nothing and RecentlyUsedConfigurations yields an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RalviVik.Desktop.Configuration.UserConfig;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
	public class RecentlyUsedConfigurationCache : IRecentlyUsedConfigurationCache
	{
		private readonly ISettingsRepository settingsRepository;
		private readonly IUpdater updater;
		public event EventHandler Changed;

		private void RaiseChangedEvent()
		{
			EventHandler changed = this.Changed;
			if (changed != null)
			{
				changed(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Upper bound on the list length; entries from index maxLength onward are removed after
		/// each Add.
		/// </summary>
		private readonly int maxLength = 3;

		public RecentlyUsedConfigurationCache(ISettingsRepository settingsRepository, IUpdater updater)
		{
			this.settingsRepository = settingsRepository;
			this.updater = updater;
		}

		public void Add(IEnumerable<Guid> configGuids)
		{
			var specificSettings = GetSpecificSettings();
			if (specificSettings == null)
				return;

			foreach (var configGuid in configGuids)
			{
				// Remove then Insert at index 0 moves an existing GUID to the front instead of
				// duplicating it. For list [X,Y,Z] and input {A,B}, the loop gives [B,A,X,Y,Z], so
				// the last input ends up first.
				specificSettings.RecentlyUsedConfigurations.Remove(configGuid);
				specificSettings.RecentlyUsedConfigurations.Insert(0, configGuid);
			}

			// Removing at index maxLength repeatedly cuts the tail; [B,A,X,Y,Z] loses Y and then
			// Z, leaving [B,A,X].
			while (specificSettings.RecentlyUsedConfigurations.Count > maxLength)
			{
				specificSettings.RecentlyUsedConfigurations.RemoveAt(maxLength);
			}

			settingsRepository.Save();
			RaiseChangedEvent();
		}

		public void Add(Guid configGuid)
		{
			var specificSettings = GetSpecificSettings();
			if (specificSettings == null)
				return;
			specificSettings.RecentlyUsedConfigurations.Remove(configGuid);
			specificSettings.RecentlyUsedConfigurations.Insert(0,configGuid);

			while (specificSettings.RecentlyUsedConfigurations.Count > maxLength)
			{
				specificSettings.RecentlyUsedConfigurations.RemoveAt(maxLength);
			}

			settingsRepository.Save();
			RaiseChangedEvent();

		}

		/// <summary>
		/// Returns null when no target system is current or its user name is empty. Otherwise it
		/// finds the entry whose TargetSystemId equals the current one, adding a new entry when
		/// none matches, so even a read can add an entry that is not saved.
		/// </summary>
		private Contract.TargetSystemSpecificSetting GetSpecificSettings()
		{
			if (updater.CurrentTargetSystem == null || string.IsNullOrEmpty(updater.CurrentTargetSystem.TargetSystemId.UserName))
				return null;

			var currentTargetSystemId = updater.CurrentTargetSystem.TargetSystemId;
			var specificSettings = ApplicationHolder.SettingsRepository.Settings.TargetSystemSpecificSettings.FirstOrDefault(x => x.TargetSystemId.Equals(currentTargetSystemId));
			if (specificSettings == null)
			{
				specificSettings = new Contract.TargetSystemSpecificSetting(currentTargetSystemId);
				settingsRepository.Settings.TargetSystemSpecificSettings.Add(specificSettings);
			}
			return specificSettings;
		}

		public IEnumerable<Guid> RecentlyUsedConfigurations
		{
			get
			{
				var specificSettings = GetSpecificSettings();
				// An empty array stands in when there are no settings, so callers can enumerate
				// without a null check.
				return specificSettings != null ? specificSettings.RecentlyUsedConfigurations : new Guid[0];
			}
		}
	}
}
