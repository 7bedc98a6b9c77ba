/*
 * Checks each target index field's declared type against the outputs connected into it, and adds a
 * warning for each field that mismatches. Validate creates one step result and passes it to three
 * checks in turn. They flag text fields fed DateTime or decimal outputs, date fields fed string or
 * decimal outputs, and numeric fields fed string or DateTime outputs. Each warning's text comes
 * from the strings provider, formatted with the rule code, a zone of an offending connection, the
 * field's database name and its Guid.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;



namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public class ValidateTypeInconsistencies : ValidationStepBase
    {

        public ValidateTypeInconsistencies() : base("ValidateTypeInconsistencies") { }

        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // One result object collects the messages of all three checks, so its severity
            // reflects any of them.
            var vsr = ValidationStepResult.Create(this, messageProvider);

            // Each check appends to the same result, so messages appear in B01, B02 then B03 order.
            TypeInconB01(configuration, messageProvider, vsr);
            TypeInconB02(configuration, messageProvider, vsr);
            TypeInconB03(configuration, messageProvider, vsr);

            return vsr;
        }



        /// <summary>
        /// Selects String fields where some value target has an incoming connection with a DateTime
        /// or decimal output item, skipping null outputs. A field with several such connections
        /// still gets one warning: targets fed [decimal] and [string] yield one.
        /// </summary>
        private static void TypeInconB01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Check each Index Field
            foreach (var indexField in configuration.Header.Target.Fields.Where(
                field => field.DWFieldType == DWFieldType.String
                    && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is DateTime || ic.Output.Item is decimal)) > 0) > 0
                ).ToArray()
            ) {
                // ZoneOf returns null when no matching connection comes from a ZoneSource, so the
                // zone argument may be null.
                result.AddValidationMessage(new ExecutionMessageType() { ObjectIdentifier = indexField.Guid.ToString(), Severity = MessageSeverityType.Warning, ElementName = "--", ObjectKind = ObjectKind.Field, Text = new ObservableCollection<string>() { messageProvider.GetFormattedString("Validate_B01_FieldOfTextTypeContansDateTimeOrNumberOutput", "B01", ZoneOf(indexField, item => item is DateTime || item is decimal), indexField.DBFieldName, indexField.Guid) } });
            }
        }

        /// <summary>
        /// Date fields are flagged for string outputs by runtime type alone, even if the text could
        /// parse as a date.
        /// </summary>
        private static void TypeInconB02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Check each Index Field
            foreach (var indexField in configuration.Header.Target.Fields.Where(
                field => field.DWFieldType == DWFieldType.Date
                    && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is string || ic.Output.Item is decimal)) > 0) > 0
                ).ToArray()
            ) {
                result.AddValidationMessage(new ExecutionMessageType() { ObjectIdentifier = indexField.Guid.ToString(), Severity = MessageSeverityType.Warning, ElementName = "--", ObjectKind = ObjectKind.Field, Text = new ObservableCollection<string>() { messageProvider.GetFormattedString("Validate_B02_FieldOfDateTypeContansStringOrNumberOutput", "B02", ZoneOf(indexField, item => item is string || item is decimal), indexField.DBFieldName, indexField.Guid) } });
            }
        }

        /// <summary>
        /// The zone definition of the first connection into the field whose output the rule reports.
        /// </summary>
        private static Guid? ZoneOf(RecognitionField field, Func<object, bool> reported)
        {
            // Flattens incoming connections across value targets in order and keeps those matching
            // the rule's predicate. It returns the ZoneDefGuid of the first one sourced from a
            // ZoneSource: sources [other, zone A] give A, and none gives null.
            return field.ValueTargets.SelectMany(vt => vt.IncomingConnection).Where(ic => ic.Output != null && reported(ic.Output.Item))
                .Select(ic => ic.Source).OfType<ZoneSource>().Select(source => (Guid?)source.ZoneDefGuid).FirstOrDefault();
        }

        /// <summary>
        /// Same pattern for numeric fields fed strings or DateTime outputs.
        /// </summary>
        private static void TypeInconB03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Check each Index Field
            foreach (var indexField in configuration.Header.Target.Fields.Where(
                field => field.DWFieldType == DWFieldType.Numeric
                    && field.ValueTargets.Count(vt => vt.IncomingConnection.Count(ic => ic.Output != null && (ic.Output.Item is string || ic.Output.Item is DateTime)) > 0) > 0
                ).ToArray()
            ) {
                // The predicate passed to ZoneOf must match the filter above, or the reported zone
                // may come from a connection the filter did not count.
                result.AddValidationMessage(new ExecutionMessageType() { ObjectIdentifier = indexField.Guid.ToString(), Severity = MessageSeverityType.Warning, ElementName = "--", ObjectKind = ObjectKind.Field, Text = new ObservableCollection<string>() { messageProvider.GetFormattedString("Validate_B03_FieldOfNumericTypeContansStringOrDateTimeOutput", "B03", ZoneOf(indexField, item => item is string || item is DateTime), indexField.DBFieldName, indexField.Guid) } });
            }
        }
    }
}
