/*
 * Extension methods that rebuild the runtime-only links of a loaded SmartConnect configuration.
 * PopulateRuntimeProperties first creates a dialog header object from the stored target dialog
 * data. It then gives each incoming connection a fresh Guid, a back-reference to its collection
 * and its source zone. Next it gives every element a fresh Guid, the first face sample's client
 * area as container, its definition and, for source zones, its anchor and recalculated deltas. It
 * ends by calling InitializeProcessConfig, which creates a default process config from the
 * SmartConnect type only when none is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.Extensions
{
    public static class SCCExtensions
    {
        public static void PopulateRuntimeProperties(this SmartConnectConfiguration config)
        {
            // A null configuration is a no-op.
            if (config == null)
            {
                return;
            }
            // Builds the header type that matches the dialog type from the stored dialog Guid,
            // file cabinet Guid and name; any other dialog type keeps its existing Header.
            switch (config.Header.Target.DialogType)
            {
                case DWDialogTypes.Search:
                    config.Header.Target.Header = new SearchDialogHeader
                    {
                        Guid = config.Header.Target.DialogGuid,
                        FileCabinetGuid = config.Header.Target.FileCabinetGuid,
                        Name = config.Header.Target.DialogName,
                    };
                    break;
                case DWDialogTypes.Store:
                    config.Header.Target.Header = new StoreDialogHeader
                    {
                        Guid = config.Header.Target.DialogGuid,
                        FileCabinetGuid = config.Header.Target.FileCabinetGuid,
                        Name = config.Header.Target.DialogName,
                    };
                    break;
                case DWDialogTypes.InfoDialog:
                    config.Header.Target.Header = new InfoDialogHeader
                    {
                        Guid = config.Header.Target.DialogGuid, 
                        FileCabinetGuid = config.Header.Target.FileCabinetGuid, 
                        Name = config.Header.Target.DialogName,
                    };
                    break;
            }
            foreach (var field in config.Header.Target.Fields)
            {
                foreach (ConnectionTarget valueTarget in field.ValueTargets)
                {
                    foreach (Connection c in valueTarget.IncomingConnection)
                    {
                        // Connection Guids are regenerated on every call, so they do not survive a
                        // reload; the source zone is found by its definition Guid instead.
                        c.Guid = Guid.NewGuid();
                        // Each connection points back to the collection that contains it, the same
                        // IncomingConnection list being iterated.
                        c.ValueTarget = valueTarget.IncomingConnection;
                        if (c.Source is ZoneSource zs)
                        {
                            c.SourceZone = config.GetZoneByDefGuid(zs.ZoneDefGuid);
                        }
                    }
                }
            }
            IEnumerable<Element> elements = config.GetAllElements();
            IEnumerable<ElementDef> elementDefs = config.GetAllElementDefs();
            foreach (ElementDef def in elementDefs)
            {
                if (def is AnchorDef ad)
                {
                    ad.IsNameChanged = true;
                }
            }
            foreach (Element element in elements)
            {
                // Element Guids are also regenerated; elements are matched to definitions and
                // anchors through DefGuid, which is left unchanged.
                element.Guid = Guid.NewGuid();
                if (element.RelativeContainer == null)
                {
                    element.RelativeContainer = new DWRectangle();
                }
                // Every element's container is overwritten with the first face sample's client
                // area, whether or not it already had one.
                element.RelativeContainer.Top = config.GetFirstFaceSample().ClientArea.Top;
                element.RelativeContainer.Left = config.GetFirstFaceSample().ClientArea.Left;
                element.RelativeContainer.Height = config.GetFirstFaceSample().ClientArea.Height;
                element.RelativeContainer.Width = config.GetFirstFaceSample().ClientArea.Width;
                ElementDef def2 = elementDefs.FirstOrDefault(d => d.Guid == element.DefGuid);
                if (def2 != null)
                {
                    element.Definition = def2;
                    // Only source zone definitions get an anchor link and deltas; the element is
                    // cast to Zone, so an element with such a definition must be a Zone.
                    if (def2 is SourceZoneDef def3)
                    {
                        ElementDef relDef = elementDefs.FirstOrDefault(d => d.Guid == def3.AnchorDefGuid);
                        if (relDef != null)
                        {
                            // The anchor is the element whose DefGuid equals the anchor
                            // definition's Guid; the as cast yields null if that element is not an
                            // Anchor.
                            Element relElement = elements.FirstOrDefault(r => r.DefGuid == relDef.Guid);
                            if (relElement != null)
                            {
                                ((Zone)element).RelativeElement = relElement as Anchor;
                            }
                        }
                        // Runs after RelativeElement is assigned, and for every source zone even
                        // when no anchor was found, against the first face sample's image.
                        CommonHelper.CalculateZoneDeltas((Zone)element, config.GetFirstFaceSample().Image, false);
                    }
                }
            }
            // Runs last, so a configuration loaded without a process config leaves here with a
            // default one for its type.
            config.InitializeProcessConfig();
        }

        /// <summary>
        /// Fills Body.ProcessConfig only when it is null, choosing the class from the SmartConnect
        /// type; an existing config is never replaced and other types leave it null.
        /// </summary>
        public static void InitializeProcessConfig(this SmartConnectConfiguration config)
        {
            if (config.Body.ProcessConfig == null)
            {
                switch (config.Header.SmartConnectType)
                {
                    case SmartConnectType.SmartSearch:
                        config.Body.ProcessConfig = new SmartSearchConfig();
                        break;
                    case SmartConnectType.SmartStore:
                        config.Body.ProcessConfig = new SmartStoreConfig();
                        break;
                    case SmartConnectType.SmartIndexEnhancement:
                        config.Body.ProcessConfig = new SmartIndexEnhancementConfig();
                        break;
                }
            }
        }
    }
}
