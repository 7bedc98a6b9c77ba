/*
 * Keeps scan templates in an in-memory map keyed by ID, filled once by Initialize without saving
 * or raising events. Add, Remove and Save(template) each change the map, copy the templates that
 * are fit to store into the shared application settings, ask the serializer to persist, and then
 * raise the matching event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
	public class ScanTemplateRepository : IScanTemplateRepository
	{
		protected IScanSettingsSerializer settingsSerializer;

		public ScanTemplateRepository() : this(new ScanSettingsSerializer()) { }
		
		private Dictionary<Guid, ScanTemplateM> scanTemplateCache = new Dictionary<Guid, ScanTemplateM>();

		/// <summary>
		/// Event Fired when a Scan Template is Added
		/// </summary>
		public event EventHandler<Guid> OnScanTemplateAdded = (sender, e) => { };

		/// <summary>
		/// Event Fired when a Scan Template is Removed
		/// </summary>
		public event EventHandler<Guid> OnScanTemplateRemoved = (sender, e) => { };

		/// <summary>
		/// Fires as soon as the scan template associated with the Guid passed as the second parameter is saved
		/// </summary>
		public event EventHandler<Guid> OnScanTemplateSaved = (sender, e) => { };

		public ScanTemplateRepository(IScanSettingsSerializer settingsSerializer)
		{
			this.settingsSerializer = settingsSerializer;
		}

		public IEnumerable<ScanTemplateM> ScanTemplates { get { return scanTemplateCache.Values; } }

		public ScanTemplateM GetTemplate(Guid id)
		{
			// An unknown id gives null rather than an exception.
			if (scanTemplateCache.ContainsKey(id))
				return scanTemplateCache[id];
			return null;
		}

		public void Add(ScanTemplateM scanTemplate)
		{
			if (scanTemplate == null)
				throw new ArgumentNullException("scanTemplate");

			// A duplicate ID throws before the map changes, so nothing is saved and no event
			// fires.
			if (scanTemplateCache.ContainsKey(scanTemplate.ID))
				throw new ArgumentException("ScanTemplate with this id already exists");

			scanTemplateCache.Add(scanTemplate.ID, scanTemplate);

			Save();

			OnScanTemplateAdded(this, scanTemplate.ID);
		}

		public void Initialize(IEnumerable<ScanTemplateM> loadedScanTemplates)
		{
			foreach (var scanTemplate in loadedScanTemplates)
			{
				// Dictionary.Add throws ArgumentException if the loaded list repeats an ID.
				scanTemplateCache.Add(scanTemplate.ID, scanTemplate);
			}
		}

		public void Remove(Guid id)
		{
			// An unknown id is ignored, with no save and no event.
			if (scanTemplateCache.ContainsKey(id))
			{
				scanTemplateCache.Remove(id);
				Save();

				OnScanTemplateRemoved(this, id);
			}
		}

		public void Save(ScanTemplateM scanTemplate)
		{
			if (scanTemplate != null)
			{
				// The indexer inserts or replaces, so a new template passed here is stored too,
				// but it raises only the saved event, not the added one.
				scanTemplateCache[scanTemplate.ID] = scanTemplate;
				Save();

				OnScanTemplateSaved(this, scanTemplate.ID);
			}
		}

		private void Save()
		{
			if (ScanSettingsSerializer.ApplicationSettings != null)
			{
				// Templates that are null, lack device information or capabilities, or have
				// IsChanged set stay in the map but are left out of the settings list.
				ScanSettingsSerializer.ApplicationSettings.ScanTemplates = scanTemplateCache.Select(x => x.Value).Where(x => x != null && x.DeviceInformation != null && x.DeviceCapabilities != null && !x.IsChanged).ToList();
			}

			// This runs even when ApplicationSettings is null and the list was not refreshed.
			settingsSerializer.SaveSettingsToFileSystem();
		}

		private static ILogger logger = Logger.GetLogger(typeof(ScanTemplateRepository));
	}
}
