using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RalviVik.Jobs.Config.Extensions
{
    // The part of ConfigExtensions that was missing from the tree, written from its callers.
    public static partial class ConfigExtensions
    {
        /// <summary>
        /// Finds the meta element definition with the given Guid among the root zone definitions
        /// and the items of their meta group definitions.
        /// </summary>
        private static MetaElementDef FindMetaElementDef(ObservableCollection<ZoneDef> rootZoneDefs, Guid defGuid)
        {
            if (rootZoneDefs == null)
                return null;

            return FindMetaElementDef(rootZoneDefs.OfType<MetaElementDef>(), defGuid);
        }

        private static MetaElementDef FindMetaElementDef(IEnumerable<MetaElementDef> metaElementDefs, Guid defGuid)
        {
            foreach (MetaElementDef med in metaElementDefs)
            {
                if (med.Guid == defGuid)
                    return med;

                MetaGroupDef groupDef = med as MetaGroupDef;
                if (groupDef != null && groupDef.Items != null)
                {
                    MetaElementDef result = FindMetaElementDef(groupDef.Items, defGuid);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }
    }
}
