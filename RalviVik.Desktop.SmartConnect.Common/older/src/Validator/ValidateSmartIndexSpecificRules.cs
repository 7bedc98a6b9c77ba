/*
 * Applies rules that hold only for configurations whose header type is SmartIndex. For any other
 * type, Validate returns the newly created result without running these checks. Otherwise three
 * checks add to that shared result in order. H01 and H02 add Information notes when the
 * configuration has a hotkey or a button, and H03 adds an Error when the process configuration is
 * not a SmartIndexEnhancementConfig. Each message refers to the configuration as a whole through
 * the header Guid.
 */
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Validation step class: SmartIndex specific rules.
    /// </summary>
    public class ValidateSmartIndexSpecificRules : ValidationStepBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateSmartIndexSpecificRules"/> class.
        /// </summary>
        public ValidateSmartIndexSpecificRules()
            : base("ValidateSmartIndexSpecificRules")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the smart index specific rules.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="messageProvider">The strings provider.</param>
        /// <returns>
        /// The result of the validation.
        /// </returns>
        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            // The type gate comes first so that other configuration types get no H messages. The
            // three checks themselves do not look at the type.
            if (configuration.Header.SmartConnectType == SmartConnectType.SmartIndex)
            {
                this.SmartIndexSpecRulesH01(configuration, messageProvider, result);
                this.SmartIndexSpecRulesH02(configuration, messageProvider, result);
                this.SmartIndexSpecRulesH03(configuration, messageProvider, result);
            }

            return result;
        }

        /// <summary>
        /// H01: a hotkey counts as set when it exists and either its key or its modifiers differ
        /// from None. For example, a hotkey with Key None but a modifier set still adds the note.
        /// </summary>
        private void SmartIndexSpecRulesH01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            var hotkey = configuration.Header.Hotkey;

            if (hotkey != null && (hotkey.Key != RalviVik.WAFServices.DataContracts.Common.KeyType.None || hotkey.Modifiers != RalviVik.WAFServices.DataContracts.Common.KeyModifiersType.None))
            {
                // The severity is Information, so this only records that a hotkey is present. The
                // message takes no argument beyond the rule code.
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    Severity = MessageSeverityType.Information,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.SmartConnectConfig,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>
                        {
                    messageProvider.GetFormattedString(
                        DWSCLocalizedString.Validate_H01_ConfigurationHasHotkey,
                        "H01")
                }
                });
            }
        }

        /// <summary>
        /// H02: one or more SmartConnectButton controls add a single note, however many buttons
        /// there are.
        /// </summary>
        private void SmartIndexSpecRulesH02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            if (configuration.GetAllControls().Count(ctrl => ctrl is SmartConnectButton) > 0)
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
                        DWSCLocalizedString.Validate_H02_ConfigurationHasButton,
                        "H02")
                }
                });
            }
        }

        /// <summary>
        /// H03: the "is" test is false for a null ProcessConfig as well as for any other config
        /// type, so a missing process configuration also produces this Error.
        /// </summary>
        private void SmartIndexSpecRulesH03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            if (!(configuration.Body.ProcessConfig is SmartIndexEnhancementConfig))
            {
                result.AddValidationMessage(new ExecutionMessageType()
                {
                    Severity = MessageSeverityType.Error,
                    ObjectIdentifier = configuration.Header.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.SmartConnectConfig,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string>
                {
                    messageProvider.GetFormattedString(
                        DWSCLocalizedString.Validate_H03_ProcessConfigIsNotSmartIndexEnhancement,
                        "H03")
                }
                });
            }
        }

        #endregion
    }
}
