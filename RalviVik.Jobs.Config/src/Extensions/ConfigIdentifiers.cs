/*
 * Holds a name and a set of mutable GUID properties that identify a configuration header and its
 * related processes.
 */
using System;
namespace RalviVik.Jobs.Config.Extensions {
    public class ConfigIdentifiers {
        public Guid HeaderGuid { get; set; }

        public Guid RecognizeProcessGuid { get; set; }

        public Guid BusinessProcessGuid { get; set; }

        /// <summary>
        /// The constructor does not set this property, so it keeps its default value until it is
        /// assigned through the setter.
        /// </summary>
        public Guid SeparateProcessGuid { get; set; }

        public string Name { get; set; }

        public ConfigIdentifiers(string name, Guid headerGuid, Guid recognizeProcessGuid, Guid businessProcessGuid) {
            this.Name = name;
            this.HeaderGuid = headerGuid;
            this.RecognizeProcessGuid = recognizeProcessGuid;
            this.BusinessProcessGuid = businessProcessGuid;
        }
    }
}
