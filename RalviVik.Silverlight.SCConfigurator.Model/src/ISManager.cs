using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;

namespace RalviVik.Silverlight.SCConfigurator.Model {
	/// <summary>
	/// Keeps up to ten recent configuration headers keyed by Guid and persists them to the
	/// per-application user store. Storage errors are swallowed.
	/// </summary>
	public class ISManager {
		private const int MAX_NUMBER_OF_CONFIGURATIONS = 10;

		private string filename;

		//collection of Config files for saving into local Isolated Storage and displaying in Recent View.
		public Dictionary<Guid, RecentHeader> headers { get; set; }

		public ISManager(string fname) {
			//Initialize settings
			this.filename = fname;
			this.headers = new Dictionary<Guid, RecentHeader>();
		}

		/// <summary>
		/// Method for adding configuration to the list of configurations 
		/// </summary>
		public void AddConfigurationToList(Guid guid, DateTime mTime, DateTime aTime) {

			// Only the timestamps of a known entry change, so the count stays the same and no
			// eviction is needed.
			if (headers.ContainsKey(guid)) {
				// if it is in the list already no need to limit or add it
				headers[guid].LastModified = mTime;
				headers[guid].LastAccessed = aTime;
			} else {
				Guid removeGuid = Guid.Empty;

				if (headers.Count > 0) {
					//find the object that was accessed the longest ago
					removeGuid = headers.OrderBy(a => a.Value.LastAccessed).First().Key;
				}

				// we check if we have collected enough already and if yes remove the one with the longest time of access
				if (removeGuid != Guid.Empty && headers.Count == MAX_NUMBER_OF_CONFIGURATIONS) {
					headers.Remove(removeGuid);
				}
				headers.Add(guid, new RecentHeader(guid, mTime, aTime));
			}

			// Every add, new or updated, is written to storage straight away.
			Save();
		}

		/// <summary>
		/// Method for loading configurations list from XML file at its path name
		/// </summary>
		public void Load() {
			// Replaces the whole in-memory list, so unsaved entries are discarded.
			this.headers = LoadData(this.filename);
		}

		/// <summary>
		/// Method for saving configurations list as XML file at its path name
		/// </summary>
		public void Save() {
			SaveData(this.headers, this.filename);
		}

		/// <summary>
		/// Save data to Isolated Storage
		/// </summary>
		/// <param name="data">Data in XML format</param>
		/// <param name="fileName">Path to where the data is saved to</param>
		private void SaveData(String data, String fileName) {
			try {
				using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication()) {
					FileMode mode = FileMode.CreateNew;

					// CreateNew fails when the file already exists, so an existing file is opened
					// with Create, which truncates and overwrites it.
					if (isoStore.FileExists(this.filename))
						mode = FileMode.Create;

					using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(fileName, mode, isoStore)) {
						using (StreamWriter writer = new StreamWriter(isoStream)) {
							writer.Write(data);
							writer.Close();
						}
					}
				}
			} catch (Exception) {
			}
		}


		/// <summary>
		/// Save List to Isolated Storage
		/// </summary>
		/// <param name="headers">Dictionary of Guids and RecentHeaders</param>
		/// <param name="filename">Path to where the data is saved to</param>
		private void SaveData(Dictionary<Guid, RecentHeader> headers, String filename) {
			SaveData(GetSerializedData(headers), filename);
		}

		/// <summary>
		/// Loads data from isolated storage
		/// </summary>

		private Dictionary<Guid, RecentHeader> LoadData(String fileName) {
			Dictionary<Guid, RecentHeader> headers = new Dictionary<Guid, RecentHeader>();
			try {

				using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication()) {

					System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForSite();
					if (isoStore.FileExists(this.filename)) {
                        using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(fileName, FileMode.Open, isoStore)) {
                            DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<Guid, RecentHeader>));
                            return serializer.ReadObject(isoStream) as Dictionary<Guid, RecentHeader>;
                        }
					}
				}

			} catch (Exception) {
				// Any failure, such as a missing store or unreadable content, yields an empty list
				// instead of an exception.
				return new Dictionary<Guid, RecentHeader>();
			}

			return new Dictionary<Guid, RecentHeader>();
		}

		/// <summary>
		/// Returns the serialized data from the given dictionary
		/// </summary>
		private string GetSerializedData(Dictionary<Guid, RecentHeader> headers) {
			if (headers == null) {
				// A null dictionary is saved as an empty file. Reading that file later fails and
				// so loads as an empty list.
				return string.Empty;
			}

			string result = "";

			//Serialize the list into a memory stream
			DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<Guid, RecentHeader>));
			using (MemoryStream ms = new MemoryStream()) {
				serializer.WriteObject(ms, headers);
				// GetBuffer returns the whole internal buffer, which can be longer than the data
				// written, so only the first Length bytes are decoded.
				result = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Length);
			}

			return result;
		}
	}
}
