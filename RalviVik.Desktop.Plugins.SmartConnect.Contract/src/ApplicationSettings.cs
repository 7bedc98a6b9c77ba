/*
 * Serializable settings record holding per-target-system entries, the runtime mode, an engine for
 * a legacy runtime with a flag recording whether that search was done, and a hot-key balloon flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class ApplicationSettings
    {
        [DataMember]
        public List<TargetSystemSpecificSetting> TargetSystemSpecificSettings { get; set; }

        [DataMember]
        public RuntimeMode RuntimeMode { get; set; }

        [DataMember]
        public RalviVik.WAFServices.DataContracts.SmartConnect.ExtractionEngine LegacyRuntimeEngine { get; set; }


        [DataMember]
        public Boolean LegacyRuntimeSearchDone { get; set; }

        [DataMember]
        public Boolean ShowConfigurationHotKeyBalloon { get; set; }
        /// <summary>
        /// Starts with an empty target-system list so callers can add entries without a null check;
        /// DataContractSerializer does not run constructors, so these defaults hold only for
        /// instances made with new.
        /// </summary>
        public ApplicationSettings()
        {
            TargetSystemSpecificSettings = new List<TargetSystemSpecificSetting>();
            LegacyRuntimeEngine = default(RalviVik.WAFServices.DataContracts.SmartConnect.ExtractionEngine);
            LegacyRuntimeSearchDone = false;
        }
    }
}
