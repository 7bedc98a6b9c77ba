/*
 * Settings for one target system: a list of recently used configuration ids in insertion order,
 * keyed by TargetSystemId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContractAttribute]
    public class TargetSystemSpecificSetting
    {
        [DataMember]
        public List<Guid> RecentlyUsedConfigurations { get; private set; }

        [DataMember]
        public TargetSystemId TargetSystemId { get; private set; }

        public TargetSystemSpecificSetting(TargetSystemId targetSystemId)
        {
            TargetSystemId = targetSystemId;
            // Starts empty so ids can be added directly; the serializer does not run this
            // constructor.
            RecentlyUsedConfigurations = new List<Guid>();
        }
    }
}
