/*
 * Applies rules that hold only for configurations whose header type is SmartSearch. For other
 * types, Validate returns the result without running these checks. G01 warns when the
 * configuration has neither a hotkey key nor any button, and G02 adds a note when the process
 * configuration is not a SmartSearchConfig. Both checks add to the one result created in Validate
 * and identify the configuration by its header Guid.
 */
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Validation step class: SmartSearch specific rules.
    /// </summary>
    public class ValidateSmartSearchSpecificRules : ValidationStepBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateSmartSearchSpecificRules"/> class.
        /// </summary>
        public ValidateSmartSearchSpecificRules()
            : base("ValidateSmartSearchSpecificRules")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the smart search specific rules.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="messageProvider">The strings provider.</param>
        /// <returns>
        /// The result of the validation.
        /// </returns>
        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            if (configuration.Header.SmartConnectType == SmartConnectType.SmartSearch)
            {
                this.SmartSearchSpecRulesG01(configuration, messageProvider, result);
                this.SmartSearchSpecRulesG02(configuration, messageProvider, result);
            }

            return result;
        }

        /// <summary>
        /// G01: both conditions must hold for the Warning. Only Key is tested, so a hotkey with Key
        /// None and modifiers set still counts as missing. For example, Key None with a modifier
        /// and zero buttons gives the Warning, while a single button is enough to prevent it.
        /// </summary>
        private void SmartSearchSpecRulesG01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            if ((configuration.Header.Hotkey == null || configuration.Header.Hotkey.Key == RalviVik.WAFServices.DataContracts.Common.KeyType.None) &&
                configuration.GetAllControls().OfType<SmartConnectButton>().Count() == 0)
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    Severity = MessageSeverityType.Warning,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.SmartConnectConfig,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>
            {
                messageProvider.GetFormattedString(
                    DWSCLocalizedString.Validate_G01_SmartSearchHasNoHotkeyOrButton,
                    "G01")
            }
                });
            }
        }

        private void SmartSearchSpecRulesG02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // G02: the test is also false for a null ProcessConfig, so a missing process
            // configuration gets the note too. This mismatch is only Information, whereas H03 in
            // the SmartIndex step reports its mismatch as an Error.
            if (!(configuration.Body.ProcessConfig is SmartSearchConfig))
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    Severity = MessageSeverityType.Information,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.SmartConnectConfig,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>
                {
                    messageProvider.GetFormattedString(
                        DWSCLocalizedString.Validate_G02_ProcessConfigIsNotSmartSearch,
                        "G02")
                }
                });
            }
        }

        #endregion
    }
}
