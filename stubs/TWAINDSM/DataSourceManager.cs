// Stand-in for the TWAIN Data Source Manager (TWAINDSM.dll): opens against the application's window
// and lists the data sources (scanners) installed, here one generated scanner.
using System;
using System.Collections.Generic;

namespace TWAINDSM
{
    public class DataSourceManager
    {
        private readonly List<DataSource> sources = new List<DataSource> { new DataSource(1, "RalviVik Virtual Scanner", "RalviVik") };

        /// <summary>Opens the manager for the given parent window, as MSG_OPENDSM does.</summary>
        public static DataSourceManager Open(IntPtr parentWindow)
        {
            return new DataSourceManager();
        }

        /// <summary>The installed sources, as MSG_GETFIRST/MSG_GETNEXT enumerate them.</summary>
        public IList<DataSource> GetSources()
        {
            return sources.AsReadOnly();
        }

        public void Close()
        {
        }
    }
}
