using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows;

namespace RalviVik.Jobs.Config
{
    public partial class RecognizePrinterProcessDef
    {
        public SelectProcessActConfig SelectProcessActConfig
        {
            get
            {
                SelectProcessActConfig selectProcessActConfig = null;
                // Returns the first SelectProcessActConfig in Configs, or null when there is none;
                // later matches are ignored.
                foreach (ProcessConfig config in Configs)
                {
                    if (config is SelectProcessActConfig)
                    {
                        selectProcessActConfig = config as SelectProcessActConfig;
                        break;
                    }
                }
                return selectProcessActConfig;
            }
        }

        /// <summary>
        /// Adapt rules and zones to match a modified target definition.
        /// </summary>
        /// <param name="sampleDocument">Document for which the target definition was modified.</param>
        /// <param name="pageSizes">Actual sample image sizes for those ones provided in the URIs of the sample document.</param>
        internal void AdaptToNewSampleDocument(EmbeddedFile sampleDocument, List<Size> pageSizes)
        {
            // Without a recognition config nothing is adapted and the select-process rules stay as
            // they are.
            if (this.RecognizeActConfig != null)
            {
                List<RecognitionField> modifiedRecogFields;
                List<ZoneDef> removedZones;
                RecognizeActConfig.AdaptToNewSampleDocument(
                    false,
                    sampleDocument,
                    pageSizes,
                    out modifiedRecogFields, out removedZones);

                // This needs the zones removed by the adaptation above. Each read of
                // SelectProcessActConfig scans Configs again.
                if (SelectProcessActConfig != null)
                    SelectProcessActConfig.RemoveRulesForZoneVariables(removedZones);
            }
        }
    }
}
