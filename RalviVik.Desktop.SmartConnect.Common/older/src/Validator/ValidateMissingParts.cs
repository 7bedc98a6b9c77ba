/*
 * Checks a SmartConnectConfiguration for required parts that are absent and records a validation
 * message for each problem found into a single ValidationStepResult, using Error, Warning or Info
 * severity. Validate creates the result, hands it to a fixed sequence of private check methods
 * that append to it as shared state, and then returns it. The checks run one after another, so
 * several gaps in one configuration are reported together in the same result. Message text comes
 * from the strings provider by resource key, with the check code such as D01 passed as a format
 * argument.
 */
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using static RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Next steps are checking that one or more parts od the configuration is missing
    /// </summary>
    public class ValidateMissingParts : ValidationStepBase
    {
        /// <summary>
        /// Passes the step name to the base constructor; no other state is set up here.
        /// </summary>
        public ValidateMissingParts() : base("ValidateMissingParts")
        {
        }

        #region ValidationStepBase implementation

        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // One result object is created here and shared by all the check calls below; each
            // check only appends messages to it and none replaces it.
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            // None of the checks reads another check's findings, so reordering these calls changes
            // no check's outcome.
            MissPartD01(configuration, messageProvider, result);
            MissPartD02(configuration, messageProvider, result);
            MissPartD03(configuration, messageProvider, result);
            MissPartD05(configuration, messageProvider, result);
            MissPartD06(configuration, messageProvider, result);
            MissPartD07(configuration, messageProvider, result);
            MissPartD08(configuration, messageProvider, result);

            return result;
        }

        #endregion

        /// <summary>
        /// D01	Required layout and face are missing
        /// </summary>
        private void MissPartD01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Short-circuit evaluation of || stops at the first null in the chain Layout, Faces,
            // Face, so deeper properties are only read when their parents exist. Any missing link
            // yields one Error message for the whole configuration, identified by the header Guid.
            if (configuration.Body.Layout == null || configuration.Body.Layout.Faces == null || configuration.Body.Layout.Faces.Face == null)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Configuration,
                    Severity = MessageSeverityType.Error,
                    Text = new ObservableCollection<String>()
                {
                    messageProvider.GetFormattedString("Validate_D01_LayoutOrFaceIsMissing",  "D01")
                }
                });
            }
        }

        /// <summary>
        /// D02	Required zones are missing for field / table extraction
        /// </summary>
        private void MissPartD02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // If we process with COM addin - this check is not suitable
            if (configuration.Header.DefaultExtractionEngine == ExtractionEngine.ComAddin)
                return;

            var zones = configuration.Body.ZoneDefs;
            // A null collection and an empty one both count as missing. This raises only a Warning
            // rather than an Error, and the COM add-in extraction engine skips it entirely.
            if (zones == null || zones.Count == 0)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Configuration,
                    Severity = MessageSeverityType.Warning,
                    Text = new ObservableCollection<String>()
                {
                    messageProvider.GetFormattedString("Validate_D02_NoZoneDefs", "D02")
                }
                });
            }
        }

        /// <summary>
        /// D03	Required settings are missing for OCR zones or anchors
        /// </summary>
        private void MissPartD03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // This check was abandoned
        }

        /// <summary>
        /// D04	Required settings are missing for OCR zones or anchors
        /// </summary>
        private void MissPartD04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Counts OCR zones across the configuration whose OCRSettingsGuid is Guid.Empty. Any
            // positive count yields a single message regardless of how many zones match; for
            // example, three such zones still produce one Error. The message sets no
            // ObjectIdentifier, so it points at no specific zone.
            var allZonesWithWrongOcrSettings = configuration.GetAllZoneDefs().Count(zoneDef =>
                    zoneDef.RecognitionTechnology == RecognitionTechnology.Ocr 
                    && zoneDef.OCRSettingsGuid == Guid.Empty);
            if (allZonesWithWrongOcrSettings > 0)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Zone,
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    Text = new ObservableCollection<String>() { messageProvider.GetFormattedString("Validate_D04_OcrZoneWithNoSettings", "D04") }
                });
            }

            // Anchors get the same test and their own single message, which is reported with
            // ObjectKind.Zone.
            var allAnchorsWithWrongOcrSettings = configuration.GetAllAnchorDefs().Count(anchorDef =>
                    anchorDef.RecognitionTechnology == RecognitionTechnology.Ocr
                    && anchorDef.OCRSettingsGuid == Guid.Empty);
            if (allAnchorsWithWrongOcrSettings > 0)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Zone,
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    Text = new ObservableCollection<String>() { messageProvider.GetFormattedString("Validate_D04_OcrAnchorWithNoSettings",  "D04")}
                });
            }

        }

        /// <summary>
        /// D05 Required connections are missing in the configuration
        /// </summary>
        private void MissPartD05(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Count() enumerates all connections only to compare the total with zero. An empty set
            // is reported with Info severity, the mildest level used in this step, and without an
            // ObjectIdentifier.
            if (configuration.GetAllConnections().Count() == 0)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectKind = ObjectKind.Connection,
                    Severity = MessageSeverityType.Info,
                    ElementName = "--",
                    Text = new ObservableCollection<String>() { messageProvider.GetFormattedString("Validate_D05_ConnectionSourceIsNotCurrect", "D05") }
                });
            }
        }

        /// <summary>
        /// D06	Required source window is missing in the configuration
        /// </summary>
        private void MissPartD06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // The title expression is rejected when it is null, empty, or made only of wildcard
            // characters and whitespace. For example, "*?*" becomes "" after '*' and '?' are
            // removed, and " * " becomes "" after Trim, so both fail, while "Main*" leaves "Main"
            // and passes.
            if ((configuration.Header.SourceWindow == null || String.IsNullOrEmpty(configuration.Header.SourceWindow.WindowTitleMatchExpression)
                || configuration.Header.SourceWindow.WindowTitleMatchExpression.Replace("*", "").Replace("?", "").Trim().Length == 0)
            )

            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ObjectKind = ObjectKind.Configuration,
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    Text = new ObservableCollection<String>() { 
                        messageProvider.GetFormattedString("Validate_D06_SourceWindowIsMissingOrWindowTitleMatchIsNotCorrect", "D06") }
                });
            }
        }

        /// <summary>
        /// D07	Required target element is missing in the configuration
        /// </summary>
        private void MissPartD07(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // A Target that exists but has an empty DialogGuid fails the same way as a missing
            // Target, and both produce one Error tied to the configuration's header Guid.
            if ((configuration.Header.Target == null || configuration.Header.Target.DialogGuid == Guid.Empty)
            )

            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ObjectKind = ObjectKind.Configuration,
                    Severity = MessageSeverityType.Error,
                    ElementName = "--",
                    Text = new ObservableCollection<String>() { messageProvider.GetFormattedString("Validate_D07_TargetElementIsMissing", "D07") }
                });
            }
        }

        /// <summary>
        /// Check anchors with no search string.
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="messageProvider"></param>
        /// <param name="result"></param>
        private void MissPartD08(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Unlike the single-message checks above, this one emits a message for each offending
            // anchor, naming it by Guid and Name, and also passes the Guid as an extra format
            // argument. Null and empty search strings both match, but a string of spaces does not.
            foreach (AnchorDef anc in configuration.GetAllAnchorDefs().Where(anchorDef => String.IsNullOrEmpty(anchorDef.SearchString)))
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    ObjectIdentifier = anc.Guid.ToString(),
                    ObjectKind = ObjectKind.Anchor,
                    Severity = MessageSeverityType.Error,
                    ElementName = anc.Name,
                    Text = new ObservableCollection<String>() { 
                        messageProvider.GetFormattedString("Validate_D08_AnchorWithEmptySearchString",  "D08",  anc.Guid) }
                });

            }

        }
    }
}
