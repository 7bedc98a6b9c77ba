/*
 * Turns the grabbed zone texts into values for every field of a configuration's target.
 * FieldFiller.Run walks the target's fields and, for each value target, feeds every incoming
 * connection source to a fresh ConversionVisitor, collecting the outputs into a FieldResult keyed
 * by the field's database name. Sources joined to one target are merged: keyword fields keep each
 * output separately, while other fields concatenate the first output of each source into one
 * string. Targets flagged to require a value report an error when they produce none, and all
 * errors go into the message collection passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    using System.Collections.ObjectModel;
    using System.Windows.Interop;

    using RalviVik.Desktop.Plugins.SmartConnect.Communication;

    /// <summary>
    /// Holds the values gathered for one field in target order, alongside the field; entries are
    /// null for targets that produced nothing.
    /// </summary>
    public class FieldResult
    {
        public ValueTargetOutput[] Values { get; private set; }

        public RecognitionField Field { get; private set; }

        public WildCardSearch WildCard
        {
            get { return this.Field.WildCardSearch; }
        }

        public FieldResult(RecognitionField field, ValueTargetOutput[] values)
        {
            this.Field = field;
            this.Values = values;
        }
    }

    public class FieldFiller
    {
        private static ILogger logger = Logger.GetLogger(typeof(FieldFiller));
        private readonly SmartConnectHeader header;

        /// <summary>
        /// Filled during Run and keyed by DBFieldName; a second field with the same name makes the
        /// add throw, and Run reports that as an error for the field.
        /// </summary>
        private readonly Dictionary<string, FieldResult> result = new Dictionary<string, FieldResult>();

        private readonly IConnectionManager connManager;

        private readonly Dictionary<Guid, ContentGrabberResult> grabberResults;

        private readonly ICollection<ExecutionMessageType> messages;

        public Dictionary<string, FieldResult> Result
        {
            get { return this.result; }
        }

        private IntPtr hwnd = IntPtr.Zero;

        public FieldFiller(SmartConnectHeader header, IEnumerable<ContentGrabberResult> grabberResults, ICollection<ExecutionMessageType> messages, IConnectionManager connManager, IntPtr hwnd)
        {
            this.header = header;
            // Two grabber results for the same zone definition Guid make ToDictionary throw here,
            // in the constructor.
            this.grabberResults = grabberResults.ToDictionary(gr => gr.ZoneDef.Guid);
            this.messages = messages;
            this.connManager = connManager;
            this.hwnd = hwnd;
        }

        /// <summary>
        /// Requires a target on the header. Fields without value targets are skipped and get no
        /// entry. An exception while filling a field, including a configuration fault thrown by the
        /// visitor, is recorded as an error with the full exception text, identified by
        /// DBFieldName, and the loop continues with the next field.
        /// </summary>
        public void Run()
        {
            if (this.header.Target == null)
            {
                throw new ArgumentException("The target must not be null.", "header.Target");
            }

            foreach (var field in this.header.Target.Fields)
            {
                if (field.ValueTargets.Count > 0)
                {
                    try
                    {
                        FillFieldData(field);
                    }
                    catch (Exception ex)
                    {
                        this.messages.Add(new ExecutionMessageType { Severity = MessageSeverityType.Error, ObjectIdentifier = field.DBFieldName, ObjectKind = ObjectKind.Field, Text = new ObservableCollection<string> { ex.ToString() } });
                        logger.Error("Exception when rinning FillFieldData", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the value list for one field, target by target. Every target adds at least one
        /// entry, a null one when it yields no output, so a field that reaches here always gets a
        /// result entry.
        /// </summary>
        private void FillFieldData(RecognitionField field)
        {
            var valuesList = new List<ValueTargetOutput>();

            foreach (var valueTarget in field.ValueTargets)
            {
                ValueTargetOutput output = null;
                // With several sources, each is converted separately and the results are merged
                // afterwards.
                if (valueTarget.IncomingConnection.Count > 1)
                {
                    var stringBuilder = new StringBuilder();

                    foreach (var connection in valueTarget.IncomingConnection)
                    {
                        // Each connection gets a fresh visitor, so Result never carries over from
                        // an earlier source.
                        var visitor = new ConversionVisitor(field, this.messages, this.grabberResults, this.connManager, this.hwnd);
                        var source = connection.Source;
                        source.Accept(visitor);

                        if (field.DWFieldType == DWFieldType.DWKeyword)
                        {
                            if (visitor.Result != null)
                            {
                                foreach (var r in visitor.Result)
                                {
                                    output = r;
                                    valuesList.Add(output);
                                }
                            }
                        }
                        else
                        {
                            if (visitor.Result != null)
                            {
                                // Only the first output of each source is used, appended in
                                // connection order; a source with no result is skipped.
                                stringBuilder.Append(visitor.Result.FirstOrDefault());
                            }
                        }
                    }

                    // The merged string becomes a single text output; an empty merge counts as no
                    // output for the empty-value check.
                    if (field.DWFieldType != DWFieldType.DWKeyword)
                    {
                        var value = stringBuilder.ToString();

                        if (!string.IsNullOrEmpty(value))
                        {
                            output = new ValueTargetOutput(value);
                            valuesList.Add(output);
                        }
                    }

                    // For keyword fields, output is the last value collected, so the check passes
                    // if any source produced one.
                    this.CheckCanBeEmpty(field, valueTarget, output);
                }
                else if (valueTarget.IncomingConnection.Count == 1)
                {
                    var visitor = new ConversionVisitor(field, this.messages, this.grabberResults, this.connManager, this.hwnd);
                    var source = valueTarget.IncomingConnection.First().Source;
                    source.Accept(visitor);

                    if (visitor.Result != null)
                    {
                        foreach (var val in visitor.Result)
                        {
                            output = val;
                            valuesList.Add(output);
                        }
                    }

                    this.CheckCanBeEmpty(field, valueTarget, output);
                }

                // A target that yielded nothing still gets a null slot.
                if (output == null)
                {
                    valuesList.Add(output);
                }
            }

            if (valuesList.Count > 0)
            {
                this.result.Add(field.DBFieldName, new FieldResult(field, valuesList.ToArray()));
            }
        }

        /// <summary>
        /// Reports an empty required target: when ErrorWhenNull is set and no output came out, adds
        /// an error tagged EmptyField with the field Guid and logs it. If the service says the
        /// current user owns this configuration, the owner variant of the message, which also names
        /// the configuration, replaces the general one.
        /// </summary>
        private void CheckCanBeEmpty(RecognitionField field, ConnectionTarget valueTarget, ValueTargetOutput output)
        {
            if (valueTarget.ErrorWhenNull && output == null)
            {
                var wafServiceCommunication = new WafServiceCommunication(this.connManager);
                var errorMessage = new ObservableCollection<string>(ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("FieldCanNotBeEmpty", field.DBFieldName));
                var logMessage = ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("FieldCanNotBeEmpty", field.DBFieldName);
                if (wafServiceCommunication.CheckIfCurrentUserIsOwnerOfConfiguration(this.header))
                {
                    errorMessage = new ObservableCollection<string>(ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("FieldCanNotBeEmptyToOwnerUser", field.DBFieldName, this.header.Name));
                    logMessage = ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("FieldCanNotBeEmptyToOwnerUser", field.DBFieldName, this.header.Name);
                }

                this.messages.Add(new ExecutionMessageType { ElementName = "--", ObjectIdentifier = field.Guid.ToString(), ObjectKind = ObjectKind.Field, Severity = MessageSeverityType.Error, Reason = MessageReason.EmptyField, Text = errorMessage });
                logger.Error(logMessage);
            }
        }
    }
}
