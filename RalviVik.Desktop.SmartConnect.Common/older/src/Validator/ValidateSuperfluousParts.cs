/*
 * Runs a fixed series of "superfluous part" checks over a SmartConnectConfiguration and gathers
 * their error and warning messages into one ValidationStepResult. Validate creates that result and
 * hands it, with the configuration and the string provider, to the check methods C01 to C10 in
 * turn. The checks append to the shared result and return nothing, so messages come out in check
 * order. The checks cover target fields that have incoming connections, control defs used by
 * several buttons, zone defs that are never a connection source, and custom anchor defs that are
 * unused or tied to unconnected zones.
 */
using System;
using System.Linq;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// "Superfluous parts" are element definitions that are
    /// in the configuration but are not used in the configuration.
    /// </summary>
    public class ValidateSuperfluousParts : ValidationStepBase
    {
        /// <summary>
        /// Passes the step name "ValidateSuperfluousParts" to the base class.
        /// </summary>
        public ValidateSuperfluousParts()
            : base("ValidateSuperfluousParts")
        {

        }

        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // The result is bound to this step and to messageProvider, and every check below adds
            // to this same instance.
            var result = ValidationStepResult.Create(this, messageProvider);

            // The calls run in a fixed order, so the messages for one configuration always appear
            // grouped by check code, C01 first.
            SuperflousC01(configuration, messageProvider, result);
            SuperflousC02(configuration, messageProvider, result);
            SuperflousC03(configuration, messageProvider, result);
            SuperflousC04(configuration, messageProvider, result);
            SuperflousC05(configuration, messageProvider, result);
            SuperflousC06(configuration, messageProvider, result);
            SuperflousC07(configuration, messageProvider, result);
            SuperflousC08(configuration, messageProvider, result);
            SuperflousC09(configuration, messageProvider, result);
            SuperflousC10(configuration, messageProvider, result);
            return result;
        }

        /// <summary>
        /// Reports a target field whose DWFieldType is neither Numeric nor Decimal when at least
        /// one of its ValueTargets has an IncomingConnection entry that is a Connection. For
        /// example, a Text field with one connected value target is reported, a Decimal field with
        /// the same link is skipped, and a Text field with no Connection entries is skipped.
        /// </summary>
        private static void SuperflousC01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            //+C01
            var fields = configuration.Header.Target.Fields
                .Where(field => field.DWFieldType != DWFieldType.Numeric &&
                    field.DWFieldType != DWFieldType.Decimal &&
                    field.ValueTargets.Count(vt => vt.IncomingConnection.Count(conn => conn is Connection) > 0) > 0)
                .ToArray();
            // Each matching field yields one Error, identified by the field GUID, with "--" as the
            // element name; the GUID also goes into the formatted text.
            foreach (var field in fields)
            {
                //+MessageServer
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = field.Guid.ToString(),
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    ObjectKind = ObjectKind.Field,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                    {
                        messageProvider.GetFormattedString("Validate_C01_FieldContansNumberFormatDescriptionDWFieldTypeIsNotNumeric", "C01", field.Guid)
                    }
                });
                //-MessageServer
            }
            //-C01
        }

        /// <summary>
        /// Same scan as C01, but a field is kept unless its type is Date or DateTime, so a Numeric
        /// field with a connected value target is reported here.
        /// </summary>
        private static void SuperflousC02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            //+C02
            var fields = configuration.Header.Target.Fields
                .Where(field => field.DWFieldType != DWFieldType.Date &&
                    field.DWFieldType != DWFieldType.DateTime &&
                    field.ValueTargets.Count(vt => vt.IncomingConnection.Count(conn => conn is Connection) > 0) > 0)
                .ToArray();
            foreach (var field in fields)
            {
                //+MessageServer
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = field.Guid.ToString(),
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    ObjectKind = ObjectKind.Field,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                    {
                        messageProvider.GetFormattedString("Validate_C02_FieldContansDateTimeFormatDescriptionDWFieldTypeIsNotDateTime", "C02", field.Guid)
                    }
                });
                //-MessageServer
            }
            //-C02
        }

        /// <summary>
        /// Has no type filter, so every field with a connected value target is reported. A
        /// connected Text field therefore gets C01, C02 and C03 messages, because it passes both
        /// type tests above.
        /// </summary>
        private static void SuperflousC03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            //+C03
            var fields = configuration.Header.Target.Fields
                .Where(field => field.ValueTargets.Count(vt => vt.IncomingConnection.Count(conn => conn is Connection) > 0) > 0)
                .ToArray();
            foreach (var field in fields)
            {
                //+MessageServer
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = field.Guid.ToString(),
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    ObjectKind = ObjectKind.Field,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                    {
                        messageProvider.GetFormattedString("Validate_C03_ListZoneSourceElementWithNumericFormatOrDateFormatDescription", "C03", field.Guid)
                    }
                });
                //-MessageServer
            }
            //-C03
        }

        /// <summary>
        /// For each control def, counts the SmartConnectButton controls whose DefGuid matches it;
        /// controls of other types are ignored. Three buttons sharing one def give a single message
        /// for that def, not three.
        /// </summary>
        private static void SuperflousC04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            //+C04
            foreach (var controlDef in configuration.GetAllControlDefs())
            {
                //+OO02
                int count = configuration.GetAllControls().OfType<SmartConnectButton>().Count(btn => btn.DefGuid == controlDef.Guid);
                // One button, or none, is accepted. This message sets no ObjectIdentifier, so the
                // def GUID reaches the user only through the formatted text.
                if (count > 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        ElementName = "--",
                        ObjectKind = ObjectKind.Button,
                        Severity = MessageSeverityType.Error,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                        {
                            messageProvider.GetFormattedString("Validate_C04_ControlDefWithMoreThenOneButton", "C04", controlDef.Guid)
                        }
                    });
                }
                //-OO02
            }
            //-C04
        }

        private static void SuperflousC05(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {

        }

        private static void SuperflousC06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {

        }

        /// <summary>
        /// Flags zone defs that are never the source of any connection. The GUID list is built
        /// once, before the loop, from each connection whose Source is a ZoneSource; connections
        /// with other source types add nothing.
        /// </summary>
        private void SuperflousC07(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            var zoneSources =
                (from conn in configuration.GetAllConnections()
                 select new { connection = conn, connectionSource = conn.Source as ZoneSource } into d
                 where d.connectionSource != null
                 select d.connectionSource.ZoneDefGuid).ToArray();
            // Null entries in ZoneDefs are skipped. Each other zone def whose GUID is not in the
            // list gets one Error; the lookup is a linear search of the array.
            foreach (ZoneDef zoneDef in configuration.Body.ZoneDefs)
            {
                if (zoneDef != null && !zoneSources.Contains(zoneDef.Guid))
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        ElementName = "--",
                        ObjectKind = ObjectKind.ZoneDef,
                        Severity = MessageSeverityType.Error,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                        {
                            messageProvider.GetFormattedString("Validate_C07_ZoneDefDoesNotHaveAnyOutgoingConnection", "C07", zoneDef.Guid)
                        }
                    });
                }
            }
        }

        /// <summary>
        /// An anchor def counts as used only by zone defs that both reference its GUID and have
        /// AnchorType CustomAnchor. A zone def that points at the GUID with another anchor type
        /// leaves the anchor reported as unused.
        /// </summary>
        private void SuperflousC08(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            foreach (var customAnchor in configuration.GetAllAnchorDefs())
            {
                int count = configuration.Body.ZoneDefs.Count(zoneDef => zoneDef.AnchorDefGuid == customAnchor.Guid && zoneDef.AnchorType == AnchorType.CustomAnchor);
                // A count of zero raises one Error per anchor def, identified by the anchor GUID
                // in the text.
                if (count < 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        ElementName = "--",
                        ObjectKind = ObjectKind.Anchor,
                        Severity = MessageSeverityType.Error,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                        {
                            messageProvider.GetFormattedString("Validate_C08_CustomAnchorIsNotUsed", "C08", customAnchor.Guid)
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Unlike the checks above, this raises a Warning. It looks only at anchor defs that are
        /// used in the C08 sense, so an anchor with no custom-anchor zones gets the C08 error but
        /// no C09 message.
        /// </summary>
        private void SuperflousC09(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            foreach (var customAnchor in configuration.GetAllAnchorDefs())
            {
                // The flag stays set once any zone is found unconnected. An anchor whose zones A
                // and B are connected and unconnected gets exactly one warning, however many of
                // its zones are unconnected.
                bool hasUnconnectedZone = false;
                foreach (var zoneDef in configuration.Body.ZoneDefs.Where(zoneDef => zoneDef.AnchorDefGuid == customAnchor.Guid && zoneDef.AnchorType == AnchorType.CustomAnchor))
                {
                    // A zone counts as unconnected when no connection has a ZoneSource with its
                    // GUID. The same zone also gets a C07 error, and all connections are fetched
                    // and scanned again for each zone.
                    if (configuration.GetAllConnections().Count(item => (item.Source is ZoneSource) && ((ZoneSource)item.Source).ZoneDefGuid == zoneDef.Guid) == 0)
                    {
                        hasUnconnectedZone = true;
                    }
                }
                // The warning is raised after all of the anchor's zones are checked, so at most
                // one C09 message is added per anchor def.
                if (hasUnconnectedZone)
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        ElementName = "--",
                        ObjectKind = ObjectKind.Anchor,
                        Severity = MessageSeverityType.Warning,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>()
                        {
                            messageProvider.GetFormattedString("Validate_C09_CustomAnchorIsReferencedByUnconnectedZone", "C09", customAnchor.Guid)
                        }
                    });
                }
            }
        }

        private void SuperflousC10(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {

        }
    }
}
