/*
 * Runs a set of independent checks over a SmartConnectConfiguration for parts the user can add,
 * such as the layout faces, zone definitions, connections, the source window title pattern, the
 * target dialog and anchor search strings. Validate creates a single ValidationStepResult and
 * passes it to each check in turn. Each check only appends ExecutionMessageType entries to that
 * result and never stops the others, so the returned result collects every problem found. Message
 * text comes from the IStringsProvider by key, with the check code and sometimes an element name
 * or guid as format arguments.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    // These Steps check for missing parts that the user could repair himself
    public class ValidateMissingParts : ValidationStepBase
    {
        /// <summary>
        /// The fixed step name goes to the base class, and Validate passes this step instance to
        /// ValidationStepResult.Create.
        /// </summary>
        public ValidateMissingParts()
            : base("ValidateMissingParts")
        {
        }

        #region Overrides of ValidationStepBase

        /// <summary>
        /// Validates the validation step.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="messageProvider">The resource file.</param>
        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // One result object is shared by every check below, which only append to it, so the
            // call order sets the order of the messages and not which ones appear.
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            // Checks read configuration.Header and configuration.Body without null tests, so both
            // must be set before Validate is called.
            MissPartD01(configuration, messageProvider, result);
            MissPartD02(configuration, messageProvider, result);
            MissPartD03(configuration, messageProvider, result);

            MissPartD05(configuration, messageProvider, result);
            MissPartD06(configuration, messageProvider, result);
            MissPartD07(configuration, messageProvider, result);
            MissPartD08(configuration, messageProvider, result);
           
            return result;
        }

        /// <summary>
        /// Checks if the layout with its faces is present.
        /// </summary>
        private void MissPartD01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // The tests short-circuit from the outside in, so Faces is read only when Layout
            // exists. A layout whose Faces container exists but whose Face is null still gets the
            // warning.
            if (configuration.Body.Layout == null || configuration.Body.Layout.Faces == null || configuration.Body.Layout.Faces.Face == null)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Recognition,
                    Severity = MessageSeverityType.Warning,
                    Text = new ObservableCollection<string>
                               {
                                   messageProvider.GetFormattedString("Validate_D01_LayoutOrFaceIsMissing", "D01")
                               }                                               
                });
            
        }

        /// <summary>
        /// Checks if the zondefs have been created.
        /// </summary>
        private void MissPartD02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Configurations whose default extraction engine is DwtrainDotNet skip this check, so
            // they never get D02 even when they have no zone definitions.
            if (configuration.Header.DefaultExtractionEngine == ExtractionEngine.DwtrainDotNet)
                return;

            var zonedefs = configuration.Body.ZoneDefs;
            // A null collection and an empty one both count as missing. This is the only check
            // here that reports Error severity; the others report Warning or Info.
            if (zonedefs == null || zonedefs.Count == 0)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Recognition,
                    Severity = MessageSeverityType.Error,
                    Text = new ObservableCollection<string>
                               {
                                   messageProvider.GetFormattedString("Validate_D02_NoZoneDefs", "D02")
                               }
                });
        }

        private void MissPartD03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            
        }

        /// <summary>
        /// Checks for Zones and  Anchors without OCR Settings.
        /// </summary>
        private void MissPartD04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            
            // Only zone definitions using OCR are counted, so zones with other recognition
            // technologies never trigger this. A single message is added however many zones match,
            // and it carries no ObjectIdentifier.
            int cntZoneWithoutSettings=
                configuration.GetAllZoneDefs().Count(zoneDef => zoneDef.RecognitionTechnology == RecognitionTechnology.OCR &&
                    zoneDef.OCRSettingsGuid == Guid.Empty);
            if (cntZoneWithoutSettings > 0)
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Connection,
                    Severity = MessageSeverityType.Warning,
                    ElementName = "--",
                    Text = new ObservableCollection<string>
                                        {
                                            messageProvider.GetFormattedString("Validate_D04_OcrZoneWithNoSettings", "D04")
                                        }
                });


            // Anchors are counted separately from zones, so a configuration can receive both D04
            // messages at once.
            int cntAnchordefWithoutSettings =
                configuration.GetAllAnchorDefs().Count(anchorDef => anchorDef.RecognitionTechnology == RecognitionTechnology.OCR &&
                    anchorDef.OCRSettingsGuid == Guid.Empty);
            if (cntAnchordefWithoutSettings > 0)
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Connection,
                    Severity = MessageSeverityType.Warning,
                    ElementName = "--",
                    Text = new ObservableCollection<string>
                                        {
                                            messageProvider.GetFormattedString("Validate_D04_OcrAnchorWithNoSettings", "D04")
                                        }
                });

        }

        /// <summary>
        /// Checks if there are any connections.
        /// </summary>
        private void MissPartD05(SmartConnectConfiguration configuration, IStringsProvider resources, ValidationStepResult result)
        {
            // The message appears only when the configuration has no connection at all; a single
            // connection clears it.
            if (configuration.GetAllConnections().Count() == 0)
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Zone,
                    Severity = MessageSeverityType.Info,
                    ElementName = "--",
                    Text = new ObservableCollection<string>
                                        {
                                            resources.GetFormattedString("Validate_D05_ConnectionSourceIsNotCurrect", "D05", "--")
                                        }

                });
        }

        /// <summary>
        /// Warns when the source window, or a usable title match pattern for it, is missing, and
        /// passes the configuration's header name into the message.
        /// </summary>
        private void MissPartD06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // After removing every '*' and '?' and trimming, a pattern must still have characters
            // left. For example, "* ? *" becomes "  " and then "", so it warns, while "*Invoice*"
            // becomes "Invoice" and passes. A null SourceWindow or a null or empty pattern warns
            // before any Replace runs.
            if (configuration.Header.SourceWindow == null || string.IsNullOrEmpty(configuration.Header.SourceWindow.WindowTitleMatchExpression)
                || configuration.Header.SourceWindow.WindowTitleMatchExpression.Replace("*", "").Replace("?", "").Trim().Length == 0)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ObjectKind = ObjectKind.Recognition,
                    Severity = MessageSeverityType.Warning,
                    ElementName = "--",
                    Text = new ObservableCollection<string>
                               {
                                   messageProvider.GetFormattedString("Validate_D06_SourceWindowIsMissingOrWindowTitleMatchIsNotCorrect", "D06", configuration.Header.Name)
                               }
                });
        }

        /// <summary>
        /// Warns when no target is set, or when the target exists but names no dialog.
        /// </summary>
        private void MissPartD07(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Guid.Empty counts the same as a missing target, so a target whose DialogGuid is
            // Guid.Empty also warns.
            if (configuration.Header.Target == null || configuration.Header.Target.DialogGuid == Guid.Empty)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ObjectKind = ObjectKind.Recognition,
                    Severity = MessageSeverityType.Warning,
                    ElementName = "--",
                    Text = new ObservableCollection<string>
                               {
                                   messageProvider.GetFormattedString("Validate_D07_TargetElementIsMissing", "D07")
                               }
                });
        }

        /// <summary>
        /// Unlike the checks above, this one adds one message per offending anchor, keyed to the
        /// anchor rather than the configuration.
        /// </summary>
        private void MissPartD08(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Only null or empty search strings are caught. A whitespace-only string passes
            // because IsNullOrEmpty does not trim, unlike the pattern test in D06. Three anchors
            // with empty search strings give three separate warnings.
            foreach (var anchorDef in configuration.GetAllAnchorDefs().Where(anchorDef=>string.IsNullOrEmpty(anchorDef.SearchString)))
            {
                // The anchor's Guid fills ObjectIdentifier and is also the format argument, and
                // its Name becomes ElementName so the message points to that anchor.
                result.AddValidationMessage(new ExecutionMessageType
                                                {
                                                    ObjectIdentifier = anchorDef.Guid.ToString(),
                                                    ObjectKind = ObjectKind.Anchor,
                                                    Severity = MessageSeverityType.Warning,
                                                    ElementName = anchorDef.Name,
                                                    Text = new ObservableCollection<string>
                                                                {
                                                                    messageProvider.GetFormattedString(
                                                                        "Validate_D08_AnchorWithEmptySearchString",
                                                                        "D08", anchorDef.Guid)
                                                                }

                                                });
            }
               
        }

        #endregion
    }
}
