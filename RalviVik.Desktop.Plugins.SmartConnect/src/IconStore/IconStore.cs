/*
 * Resolves icon names to images embedded in this assembly. On first use an embedded icons.xml is
 * read into a name-to-path map, and a path is then matched by suffix against the manifest resource
 * names. GetStream returns the raw resource stream, while the indexer turns it into a GDI bitmap
 * handle and caches that handle per name. Both public routes lock on the instance, and
 * LoadIconsIfNeeded runs only under that lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace RalviVik.Desktop.Plugins.SmartConnect.IconStore
{
    public class IconStore
    {
        /// <summary>
        /// Caches only bitmaps that converted successfully, so a later lookup of the same name
        /// returns the identical handle.
        /// </summary>
        private Dictionary<string, IntPtr> name2Icon = new Dictionary<string, IntPtr>();

        private Dictionary<string, string> name2Path;

        private bool hasLoaded;

        private static String resourceFileStreamName = "RalviVik.Desktop.Plugins.SmartConnect.IconStore.icons.xml";
        
        private static string iconPathPrefix = "IconStore/";

        /// <summary>
        /// hasLoaded becomes true only after a complete load, so a failed load is tried again on
        /// the next call. ToDictionary throws if icons.xml lists a name twice.
        /// </summary>
        private void LoadIconsIfNeeded()
        {
            if (hasLoaded)
            {
                return;
            }

            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            using (Stream s = currentAssembly.GetManifestResourceStream(resourceFileStreamName))
            {
                using (XmlReader xr = XmlReader.Create(s))
                {
                    XDocument document = XDocument.Load(xr);
                    // Example: path "Ok.PNG" becomes "IconStore/ok.png".
                    var iconPaths = (from icon in document.Root.Elements("icon") select new {Name=icon.Attribute("name").Value, Path=iconPathPrefix+icon.Attribute("path").Value.ToLower()});
                    this.name2Path = iconPaths.ToDictionary(icon => icon.Name, icon => icon.Path);
                }
            }
            this.hasLoaded = true;
        }

        public Stream GetStream(string name)
        {
            lock (this)
            {
                return GetStreamImpl(name);
            }
        }

        private Stream GetStreamImpl(string name)
        {
            this.LoadIconsIfNeeded();
            String path;
            if (name2Path.TryGetValue(name, out path))
            {
                String[] resources = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                foreach(String resource in resources) 
                {
                    // Manifest resource names use dots where folders were, so "IconStore/ok.png"
                    // is compared as the suffix "ICONSTORE.OK.PNG", ignoring case.
                    if (resource.ToUpperInvariant().EndsWith(path.ToUpperInvariant().Replace('/', '.')))
                    {
                        return Assembly.GetCallingAssembly().GetManifestResourceStream(resource);
                    }
                }
                // A name listed in icons.xml with no matching resource throws, while an unlisted
                // name returns null below.
                throw new Exception("Resource not found.");
            }
            return null;
        }

        public IntPtr this[String name]
        {
            get
            {
                lock (this)
                {
                    IntPtr result;
                    if (name2Icon.TryGetValue(name, out result))
                    {
                        return result;
                    }

                    using (Stream iconStream = this.GetStreamImpl(name))
                    {
                        using (Bitmap bmp = new Bitmap(iconStream))
                        {
                            // Pixels that are transparent in the image take Color.Transparent as
                            // the background in the returned HBITMAP.
                            result = bmp.GetHbitmap(Color.Transparent);
                            name2Icon.Add(name, result);
                            return result;
                        }
                    }
                }
            }
        }

        private static String noneIconName = "none";
        public String NoneIconName
        {
            get
            {
                return noneIconName;
            }
        }

        /// <summary>
        /// Returns null if icons.xml has no entry named "none".
        /// </summary>
        public Stream GetNoneIconStream()
        {
            return this.GetStream(this.NoneIconName);
        }

    }
}
