/*
 * A validation step that warns when a target field's declared type disagrees with the type of a
 * value wired into it. There are three checks: Text fields fed DateTime or decimal outputs (B01),
 * Date fields fed string or decimal outputs (B02), and Numeric fields fed string or DateTime
 * outputs (B03). Each check scans Header.Target.Fields and appends one Warning per offending
 * field, keyed by the field's Guid, to a result shared by all three checks. Because only warnings
 * are produced, the step's Result is at worst OkWithWarnings and never Failed.
 */
using System;
using System.Linq;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public class ValidateTypeInconsistencies : ValidationStepBase
    {
        public ValidateTypeInconsistencies()
            : base("ValidateTypeInconsistencies")
        {
        }

        /// <summary>
        /// Runs the B01, B02 and B03 checks in that order into one result, so their messages appear in
        /// that order.
        /// </summary>
        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // The result takes this step's name, and its description is looked up through the
            // provider before any check runs.
            ValidationStepResult result = ValidationStepResult.Create(this, messageProvider);

            TypeInconB01(configuration, messageProvider, result);
            TypeInconB02(configuration, messageProvider, result);
            TypeInconB03(configuration, messageProvider, result);

            return result;
        }

        private static void TypeInconB01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // A field matches when at least one value target has at least one incoming connection
            // whose Output is non-null and whose Item is a boxed DateTime or decimal; the nested
            // Count(...) > 0 acts as Any. For example, a Text field with three connections
            // carrying 5m yields one warning, not three. An int or double Item does not match,
            // since the is test requires exactly decimal.
            var fieldsOfTextTypeContainsDateTimeOrNumberOutput = configuration.Header.Target.Fields.Where(
                                                            field => field.DWFieldType == DWFieldType.Text
                                                                        && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is DateTime || ic.Output.Item is decimal)) > 0) > 0).ToArray();

            foreach (var field in fieldsOfTextTypeContainsDateTimeOrNumberOutput)
            {
                // ObjectKind.FieldGuid tells the consumer that ObjectIdentifier holds the field
                // Guid, and "--" fills ElementName. The check code and the Guid are passed as the
                // format arguments of the looked-up text.
                result.AddValidationMessage(
                    new ExecutionMessageType
                    {
                        ObjectIdentifier = field.Guid.ToString(),
                        Severity = MessageSeverityType.Warning,
                        ElementName = "--",
                        ObjectKind = ObjectKind.FieldGuid,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                        {
                            messageProvider.GetFormattedString("Validate_B01_FieldOfTextTypeContansDateTimeOrNumberOutput", "B01", field.Guid)
                        }
                    });
            }
        }

        private static void TypeInconB02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Same shape as B01, but for Date fields: string or decimal outputs are flagged, while
            // DateTime outputs and connections with a null Output pass.
            var fieldsOfTextTypeContainsDateTimeOrNumberOutput = configuration.Header.Target.Fields.Where(
                                                            field => field.DWFieldType == DWFieldType.Date
                                                                        && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is string || ic.Output.Item is decimal)) > 0) > 0).ToArray();

            foreach (var field in fieldsOfTextTypeContainsDateTimeOrNumberOutput)
            {
                result.AddValidationMessage(
                    new ExecutionMessageType
                    {
                        ObjectIdentifier = field.Guid.ToString(),
                        Severity = MessageSeverityType.Warning,
                        ElementName = "--",
                        ObjectKind = ObjectKind.FieldGuid,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                        {
                            messageProvider.GetFormattedString("Validate_B02_FieldOfDateTypeContansStringOrNumberOutput", "B02", field.Guid)
                        }
                    });
            }
        }

        private static void TypeInconB03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // For Numeric fields, string or DateTime outputs are flagged and decimal outputs pass.
            // Fields of any other DWFieldType are not checked by any of the three rules.
            var fieldsOfTextTypeContainsDateTimeOrNumberOutput = configuration.Header.Target.Fields.Where(
                                                            field => field.DWFieldType == DWFieldType.Numeric
                                                                        && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is string || ic.Output.Item is DateTime)) > 0) > 0).ToArray();

            foreach (var field in fieldsOfTextTypeContainsDateTimeOrNumberOutput)
            {
                result.AddValidationMessage(
                    new ExecutionMessageType
                    {
                        ObjectIdentifier = field.Guid.ToString(),
                        Severity = MessageSeverityType.Warning,
                        ElementName = "--",
                        ObjectKind = ObjectKind.FieldGuid,
                        Text = new System.Collections.ObjectModel.ObservableCollection<string>
                        {
                            messageProvider.GetFormattedString("Validate_B03_FieldOfNumericTypeContansStringOrDateTimeOutput", "B03", field.Guid)
                        }
                    });
            }
        }
    }
}
