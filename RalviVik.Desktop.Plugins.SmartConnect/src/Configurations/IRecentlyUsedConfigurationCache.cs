/*
 * Contract for a list of recently used configuration Guids, which are added one at a time or in
 * bulk, with a Changed event.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    public interface IRecentlyUsedConfigurationCache
    {
        IEnumerable<Guid> RecentlyUsedConfigurations { get; }

        void Add(Guid configGuid);

        void Add(IEnumerable<Guid> configGuids);

        event EventHandler Changed;
    }
}
