/*
 * Applies extra checks that apply only to configurations of the SmartIndexEnhancement type: a
 * hotkey or any button is reported as an informational note, and a process configuration of the
 * wrong type as a warning. Validate creates one result, runs H01, H02 and H03 against it in that
 * order, and returns it; for any other configuration type it returns the result with no messages.
 * The three rules are independent, so one configuration can collect all three messages.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
	/// <summary>
	/// Class responsible for validation SpecificRules.
	/// </summary>
	public class ValidateSmartIndexSpecificRules : ValidationStepBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValidateSmartIndexSpecificRules"/> class.
		/// </summary>
		public ValidateSmartIndexSpecificRules() : base("ValidateSmartIndexSpecificRules")
		{
		}

		/// <summary>
		/// Validates configuration.
		/// </summary>
		/// <param name="configuration">Configuration to be analized.</param>
		/// <param name="messageProvider">String provider for users messages.</param>
		public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
		{
			// The result is created before the type check, so a result object is returned even
			// when no rule runs.
			var result = ValidationStepResult.Create(this, messageProvider);

		    // These rules apply only to the SmartIndexEnhancement type; for any other type the result comes
		    // back empty.
		    if (configuration.Header.SmartConnectType == SmartConnectType.SmartIndexEnhancement)
		    {
		        SmartIndexSpecRulesH01(configuration, messageProvider, result);
		        SmartIndexSpecRulesH02(configuration, messageProvider, result);
		        SmartIndexSpecRulesH03(configuration, messageProvider, result);
		    }

			return result;
		}

		private void SmartIndexSpecRulesH01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			KeyDef key = configuration.Header.Hotkey;

            // A hotkey counts as set when either part is not None; for example, Key None with
            // Modifiers Control still produces the note, while a null Hotkey or both parts None
            // produce nothing.
            if (key != null && (key.Key != System.Windows.Input.Key.None || key.Modifiers != System.Windows.Input.ModifierKeys.None))
            {
                // Info severity, like H02; only H03 in this step raises a Warning.
                result.AddValidationMessage(new ExecutionMessageType
                    {
                        Severity = MessageSeverityType.Info,
                        ObjectIdentifier = configuration.Header.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Configuration,
                        Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_H01_ConfigurationHasHotkey", "H01", configuration.Header.Name) }
                    });
            }
		}

		private void SmartIndexSpecRulesH02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// A single button among all controls is enough, and the note is added once however
			// many buttons exist.
			if(configuration.GetAllControls().Count(ctrl => ctrl is SmartConnectButton) > 0)
            {
                result.AddValidationMessage(new ExecutionMessageType
                    {
                        Severity = MessageSeverityType.Info,
                        ObjectIdentifier = configuration.Header.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Configuration,
                        Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_H02_ConfigurationHasButton", "H02", configuration.Header.Name) }
                    });
            }
		}

		private void SmartIndexSpecRulesH03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// A null ProcessConfig also fails the is test, so a missing process configuration is
			// reported the same way as one of another type.
			if( !(configuration.Body.ProcessConfig is SmartIndexEnhancementConfig))
			{
				// All three rules identify the configuration by Header.Guid and put Header.Name
				// into the message text.
				result.AddValidationMessage(new ExecutionMessageType
                    {
                        Severity = MessageSeverityType.Warning,
                        ObjectIdentifier = configuration.Header.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Configuration,
                        Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_H03_ProcessConfigIsNotSmartIndexEnhancement", "H03", configuration.Header.Name) }
                    });
			}
		}
	}
}
