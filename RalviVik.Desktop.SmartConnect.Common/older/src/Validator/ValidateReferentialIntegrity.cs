/*
 * Checks that the GUID references inside a SmartConnectConfiguration resolve, and reports each
 * broken link as an Error message. Validate creates one ValidationStepResult and passes it to six
 * private checks in a fixed order, and each check appends its messages to that result. Checks A01
 * to A05 look up a definition by GUID for each item that refers to one: connection sources, the
 * face layout's sample, zones, anchors and controls. A06 works the other way and requires each
 * definition to be used by exactly one item. None of the checks returns early, so a configuration
 * with several faults gets one message per fault found.
 */
#region Using directives

using System;
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;

#endregion

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Validation step class: referential integrity.
    /// </summary>
    public class ValidateReferentialIntegrity : ValidationStepBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateReferentialIntegrity"/> class.
        /// </summary>
        public ValidateReferentialIntegrity()
            : base("ValidateReferentialIntegrity")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the referential integrity.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="messageProvider">The strings provider.</param>
        /// <returns>
        /// The <see cref="ValidationStepResult" />.
        /// </returns>
        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // The six checks below share this result object and only add to it.
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            // The calls do not depend on each other; their order only sets the order of the
            // messages in the result.
            RefIntegA01(configuration, messageProvider, result);
            RefIntegA02(configuration, messageProvider, result);
            RefIntegA03(configuration, messageProvider, result);
            RefIntegA04(configuration, messageProvider, result);
            RefIntegA05(configuration, messageProvider, result);
            RefIntegA06(configuration, messageProvider, result);

            return result;
        }

        /// <summary>
        /// A01: each connection whose source is an item-zone or list-zone source must name a zone
        /// definition that exists. Connections with other source kinds are not checked.
        /// </summary>
        private static void RefIntegA01(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            foreach (var connection in configuration.GetAllConnections())
            {
                // The type tests limit the ZoneSource cast below to these two source kinds, so
                // ZoneDefGuid is read only for them.
                if (connection.Source is ItemZoneSource || connection.Source is ListZoneSource)
                {
                    var source = connection.Source as ZoneSource;
                    // A count of zero means no zone definition has this GUID, and the whole
                    // definition list is scanned again for each connection. For example, a source
                    // whose ZoneDefGuid matches none of three definitions gives Count 0 and one
                    // Error.
                    if (configuration.GetAllZoneDefs().Count(item => item.Guid == source.ZoneDefGuid) == 0)
                    {
                        // There is no definition to take a name from, so the message identifies
                        // the missing GUID twice: as ObjectIdentifier and as the format argument
                        // after the rule code.
                        result.AddValidationMessage(new ExecutionMessageType()
                        {
                            Severity = MessageSeverityType.Error,
                            ObjectIdentifier = source.ZoneDefGuid.ToString(),
                            ElementName = "--",
                            ObjectKind = ObjectKind.Connection,
                            Text = new System.Collections.ObjectModel.ObservableCollection<string>
                        {
                            messageProvider.GetFormattedString(
                                DWSCLocalizedString.Validate_A01_ConnectionZoneSourceWithIncorrectZoneDef,
                                "A01",
                                source.ZoneDefGuid)
                        }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// A02: when a face sample exists, the first face layout's FaceSampleGuid must equal that
        /// sample's Guid. When there is no face sample, the check is skipped.
        /// </summary>
        private static void RefIntegA02(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            var layout = configuration.GetFirstFaceLayout();

            if (configuration.Body.Sample.FaceSamples.FaceSample != null &&
                configuration.Body.Sample.FaceSamples.FaceSample.Guid != layout.FaceSampleGuid)
            {
                // This check has a layout it can name, so ElementName is the layout's Name instead
                // of "--".
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    Severity = MessageSeverityType.Error,
                    ObjectIdentifier = layout.FaceSampleGuid.ToString(),
                    ElementName = layout.Name,
                    ObjectKind = ObjectKind.SmartConnectConfig,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>
                {
                    messageProvider.GetFormattedString(
                        DWSCLocalizedString.Validate_A02_FaceLayoutPointToIncorrectFaceSample,
                        "A02",
                        layout.FaceSampleGuid)
                }
                });
            }
        }

        /// <summary>
        /// A03: each zone on the face layout must point, through its DefGuid, to an existing zone
        /// definition.
        /// </summary>
        private static void RefIntegA03(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            // The layout is read directly from the body path here, as in A04 and A05, not through
            // GetFirstFaceLayout as in A02.
            var layout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;

            foreach (var zone in layout.Zones)
            {
                // Each zone is compared against the full zone-definition list, and a count of zero
                // raises one Error for that zone. Two zones that share a missing DefGuid therefore
                // give two messages.
                if (configuration.GetAllZoneDefs().Count(item => item.Guid == zone.DefGuid) == 0)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = zone.DefGuid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Zone,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A03_ZoneWithIncorrectZoneDef,
                            "A03",
                            zone.DefGuid)
                    }
                    });
                }
            }
        }

        /// <summary>
        /// A04: the same lookup as A03, applied to the layout's anchors and the anchor definitions.
        /// </summary>
        private static void RefIntegA04(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            var layout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;

            foreach (var anchor in layout.Anchors)
            {
                if (configuration.GetAllAnchorDefs().Count(item => item.Guid == anchor.DefGuid) == 0)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = anchor.DefGuid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Anchor,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A04_AnchorWithIncorrectAnchorDef,
                            "A04",
                            anchor.DefGuid)
                    }
                    });
                }
            }
        }

        /// <summary>
        /// A05: the same lookup, applied to the layout's controls and the control definitions. The
        /// message text calls the control a button, but every entry in Controls is checked, not
        /// only buttons.
        /// </summary>
        private static void RefIntegA05(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            var layout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;

            foreach (var control in layout.Controls)
            {
                if (configuration.GetAllControlDefs().Count(item => item.Guid == control.DefGuid) == 0)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = control.DefGuid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.SmartConnectConfig,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A05_ButtonWithIncorrectControlDef,
                            "A05",
                            control.DefGuid)
                    }
                    });
                }
            }
        }

        /// <summary>
        /// A06: the reverse of A03 to A05, run for anchor, zone and control definitions in turn.
        /// Each definition must be used by exactly one item, so unused and shared definitions are
        /// both errors, and all of them use the same A06 text.
        /// </summary>
        private static void RefIntegA06(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider,
            ValidationStepResult result)
        {
            foreach (var anchorDef in configuration.Body.AnchorDefs)
            {
                // The test "!= 1" catches both cases. No anchor with this DefGuid gives 0, two
                // anchors with it give 2, and either way one Error is raised for the definition.
                if (configuration.GetAllAnchors().Count(item => item.DefGuid == anchorDef.Guid) != 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = anchorDef.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Anchor,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A06,
                            "A06",
                            anchorDef.Guid)
                    }
                    });
                }
            }

            foreach (var zoneDef in configuration.Body.ZoneDefs)
            {
                // Only ItemZone and ListZone instances count as uses. A zone of any other kind
                // with this DefGuid neither satisfies the rule nor breaks it.
                if (configuration.GetAllZones().Where(zone => zone is ItemZone || zone is ListZone).Count(
                    zone => zone.DefGuid == zoneDef.Guid) != 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = zoneDef.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Zone,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A06,
                            "A06",
                            zoneDef.Guid)
                    }
                    });
                }
            }

            foreach (var controlDef in configuration.Body.ControlDefs)
            {
                // Only SmartConnectButton controls count here, whereas A05 checks every control. A
                // control definition used only by controls that are not buttons gives a count of 0
                // and an Error.
                if (configuration.GetAllControls().Where(
                    cntr => cntr is SmartConnectButton).Count(
                    btn => btn.DefGuid == controlDef.Guid) != 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        ObjectIdentifier = controlDef.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.SmartConnectConfig,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(
                            DWSCLocalizedString.Validate_A06,
                            "A06",
                            controlDef.Guid)
                    }
                    });
                }
            }
        }

        #endregion
    }
}
