/*
 * Checks a SmartConnect configuration against rules that apply only to SmartSearch setups and
 * gathers what it finds into one ValidationStepResult. Validate creates the result, returns it at
 * once for any other connection type, and otherwise passes it in turn to two rule methods that add
 * messages to it. G01 adds a warning and G02 adds an error. Each message names the configuration
 * by its header Guid and name, with "--" as the element name.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Linq;
using System.Windows.Input;


namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public class ValidateSmartSearchSpecificRules : ValidationStepBase
    {
        public ValidateSmartSearchSpecificRules()
            : base(nameof(ValidateSmartSearchSpecificRules))
        {
        }

        public override ValidationStepResult Validate(
            SmartConnectConfiguration configuration,
            IStringsProvider messageProvider)
        {
            // The result is created before the type check, so the early return still hands back a
            // result made for this step.
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);
            // Other connection types get back the newly created result with no messages added.
            if (configuration.Header.SmartConnectType != SmartConnectType.SmartSearch) return result;

            // Both rules always run on a SmartSearch setup, so one setup can carry both the
            // warning and the error.
            SmartSearchSpecRulesG01(configuration, messageProvider, result);
            SmartSearchSpecRulesG02(configuration, messageProvider, result);
            return result;
        }

        /// <summary>
        /// Example: a null Hotkey and no SmartConnectButton anywhere in GetAllControls gives the
        /// G01 warning. Hotkey Key.None with one button passes.
        /// </summary>
        private void SmartSearchSpecRulesG01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // The cast to RecognitionHeader depends on the SmartSearch check in Validate. The
            // warning fires only when there is no hotkey and no button at all; either one alone is
            // enough to pass.
            if ((((RecognitionHeader)configuration.Header).Hotkey?.Key ?? Key.None) == Key.None && configuration.GetAllControls().OfType<SmartConnectButton>().Count() == 0)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    Severity = MessageSeverityType.Warning,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Configuration,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>() { 
                        messageProvider.GetFormattedString(nameof(DesktopSmartConnectCommon.Validate_G01_SmartSearchHasNoHotkeyOrButton), "G01", configuration.Header.Name) }
                });
        }

        private void SmartSearchSpecRulesG02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // A null ProcessConfig also matches "is not SmartSearchConfig", so it gets the G02
            // error too.
            if (configuration.Body.ProcessConfig is not SmartSearchConfig)
                result.AddValidationMessage(new ExecutionMessageType
                {
                    Severity = MessageSeverityType.Error,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Configuration,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>() {
                        messageProvider.GetFormattedString(nameof(DesktopSmartConnectCommon.Validate_G02_ProcessConfigIsNotSmartSearch), "G02", configuration.Header.Name) }
                });
        }
    }
}
