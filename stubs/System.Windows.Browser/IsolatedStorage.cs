// Stand-in for Silverlight's System.IO.IsolatedStorage.IsolatedStorageSettings (name/value settings kept in a file
// of the user's isolated storage, saved by Save and when the process ends) and IsolatedStorageFile.GetUserStoreForSite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace System.IO.IsolatedStorage
{
    /// <summary>
    /// Holds each settings set in a dictionary read once from a file of the user's store for this
    /// application domain, and writes it back on Save and on process exit, where any error is
    /// swallowed. Silverlight keeps application settings in the application's store and site
    /// settings in the site's store; here both files share one domain store and differ only by file
    /// name.
    /// </summary>
    public sealed class IsolatedStorageSettings : IDictionary<string, object>
    {
        private static IsolatedStorageSettings applicationSettings;
        private static IsolatedStorageSettings siteSettings;

        private readonly string fileName;
        private readonly Dictionary<string, object> values;

        private IsolatedStorageSettings(string fileName)
        {
            this.fileName = fileName;
            values = Load(fileName);
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                try { Save(); }
                catch (Exception) { }
            };
        }

        /// <summary>The settings of this application.</summary>
        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                if (applicationSettings == null) applicationSettings = new IsolatedStorageSettings("__ApplicationSettings");
                return applicationSettings;
            }
        }

        /// <summary>The settings shared by the applications of one site.</summary>
        public static IsolatedStorageSettings SiteSettings
        {
            get
            {
                if (siteSettings == null) siteSettings = new IsolatedStorageSettings("__SiteSettings");
                return siteSettings;
            }
        }

        public object this[string key]
        {
            get { lock (values) return values[key]; }
            set { lock (values) values[key] = value; }
        }

        public int Count { get { lock (values) return values.Count; } }

        public ICollection<string> Keys { get { lock (values) return new List<string>(values.Keys); } }

        public ICollection<object> Values { get { lock (values) return new List<object>(values.Values); } }

        bool ICollection<KeyValuePair<string, object>>.IsReadOnly { get { return false; } }

        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            lock (values)
            {
                if (values.TryGetValue(key, out stored) && stored is T)
                {
                    value = (T)stored;
                    return true;
                }
            }
            value = default(T);
            return false;
        }

        bool IDictionary<string, object>.TryGetValue(string key, out object value) { return TryGetValue(key, out value); }

        public void Add(string key, object value) { lock (values) values.Add(key, value); }

        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }

        bool IDictionary<string, object>.ContainsKey(string key) { return Contains(key); }

        public bool Remove(string key) { lock (values) return values.Remove(key); }

        public void Clear() { lock (values) values.Clear(); }

        /// <summary>Writes the settings to their file.</summary>
        public void Save()
        {
            lock (values)
            {
                using (var store = Store())
                using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Create, FileAccess.Write, store))
                {
                    new BinaryFormatter().Serialize(stream, values);
                }
            }
        }

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) { Add(item.Key, item.Value); }

        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item)
        {
            lock (values) return ((ICollection<KeyValuePair<string, object>>)values).Contains(item);
        }

        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            lock (values) ((ICollection<KeyValuePair<string, object>>)values).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item)
        {
            lock (values) return ((ICollection<KeyValuePair<string, object>>)values).Remove(item);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            lock (values) return new List<KeyValuePair<string, object>>(values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private static IsolatedStorageFile Store()
        {
            return IsolatedStorageFile.GetUserStoreForDomain();
        }

        private static Dictionary<string, object> Load(string fileName)
        {
            try
            {
                using (var store = Store())
                {
                    if (store.FileExists(fileName))
                    {
                        using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Open, FileAccess.Read, store))
                        {
                            return (Dictionary<string, object>)new BinaryFormatter().Deserialize(stream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file starts the settings afresh, as a lost store would.
            }
            return new Dictionary<string, object>();
        }
    }

    /// <summary>Silverlight's per-site store of IsolatedStorageFile.</summary>
    public static class IsolatedStorageFileSilverlightExtensions
    {
        extension(IsolatedStorageFile)
        {
            /// <summary>The user's store shared by the applications of one site: the user's store of this application domain.</summary>
            public static IsolatedStorageFile GetUserStoreForSite()
            {
                // Gives the same store as GetUserStoreForDomain, not Silverlight's store shared by
                // every application of a site.
                return IsolatedStorageFile.GetUserStoreForDomain();
            }
        }
    }
}
