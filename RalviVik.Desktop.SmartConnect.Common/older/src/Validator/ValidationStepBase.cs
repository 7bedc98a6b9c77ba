/*
 * Holds validation outcomes in a form shaped for XML serialization. ValidationStepResult carries
 * one step's name, a description looked up by that name, and the messages that step added, and
 * derives its severity from those messages. ValidationResult gathers the step results and reports
 * the worst severity among them. Every setter except Steps throws NotSupportedException, so values
 * come only from Create and AddValidationMessage.
 */
using System.Linq;
using System.Xml.Serialization;

using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    [XmlType]
    public class ValidationStepResult
    {
        private readonly string description;

        private readonly string name;

        [XmlElement]
        public string Description
        {
            get
            {
                return description;
            }

            // ReSharper disable ValueParameterNotUsed
            set
            {
                throw new System.NotSupportedException();
            }

            // ReSharper restore ValueParameterNotUsed
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return name;
            }

            // ReSharper disable ValueParameterNotUsed
            set
            {
                throw new System.NotSupportedException();
            }

            // ReSharper restore ValueParameterNotUsed
        }

        [XmlAttribute]
        public virtual ValidationResultSeverity Result
        {
            get
            {
                // Worst severity wins: any Error gives Failed, otherwise any Warning gives
                // OkWithWarnings, otherwise Ok. Ok also covers an empty list and messages of other
                // severities. For example, [Warning, Error] gives Failed. The value is recomputed
                // from the messages on every read.
                MessageSeverityType[] severities = localValidationMessages.Select(msg => msg.Severity).Distinct().ToArray();

                if (severities.Contains(MessageSeverityType.Error))
                {
                    return ValidationResultSeverity.Failed;
                }

                if (severities.Contains(MessageSeverityType.Warning))
                {
                    return ValidationResultSeverity.OkWithWarnings;
                }

                return ValidationResultSeverity.Ok;
            }

            // ReSharper disable ValueParameterNotUsed
            set
            {
                throw new System.NotSupportedException();
            }

            // ReSharper restore ValueParameterNotUsed
        }

        public System.Collections.Generic.List<ExecutionMessageType> Messages
        {
            get
            {
                // This returns the live list, so messages a caller adds to it also change Result.
                return localValidationMessages;
            }

            // ReSharper disable ValueParameterNotUsed
            set
            {
                throw new System.NotSupportedException();
            }

            // ReSharper restore ValueParameterNotUsed
        }

        private readonly System.Collections.Generic.List<ExecutionMessageType> localValidationMessages = new System.Collections.Generic.List<ExecutionMessageType>();

        /// <summary>
        /// The step's string id becomes Name.
        /// </summary>
        private ValidationStepResult(string stringId, string description)
        {
            this.description = description;
            name = stringId;
        }

        private ValidationStepResult()
        {
        }

        public static ValidationStepResult Create(ValidationStepBase validationStep, IStringsProvider messageProvider)
        {
            // The same StringId serves both as Name and as the key for the provider lookup that
            // supplies Description.
            return new ValidationStepResult(validationStep.StringId, messageProvider.GetString(validationStep.StringId));
        }
        public void AddValidationMessage(ExecutionMessageType message)
        {
            // Messages are kept in the order added, with no removal of duplicates.
            localValidationMessages.Add(message);
        }
    }

    /// <summary>
    /// Represents the result of validation process.
    /// </summary>
    [XmlRoot]
    [XmlType]
    public class ValidationResult
    {
        /// <summary>
        /// Steps stays null until it is assigned; reading Result before then makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private ValidationStepResult[] steps;

        /// <summary>
        /// Gets or sets an array of validations done during validation process.
        /// </summary>
        public ValidationStepResult[] Steps
        {
            get
            {
                return steps;
            }

            set
            {
                steps = value;
            }
        }

        /// <summary>
        /// Gets or sets a summary of all the validations done during validation process.
        /// </summary>
        [XmlAttribute]
        public ValidationResultSeverity Result
        {
            get
            {
                // Each step's Result is recomputed from its messages on every read. For example,
                // steps that are Ok and OkWithWarnings give OkWithWarnings, and an empty Steps
                // array gives Ok.
                var summary = Steps.Select(step => step.Result).Distinct();

                if (summary.Contains(ValidationResultSeverity.Failed))
                {
                    return ValidationResultSeverity.Failed;
                }

                if (summary.Contains(ValidationResultSeverity.OkWithWarnings))
                {
                    return ValidationResultSeverity.OkWithWarnings;
                }

                return ValidationResultSeverity.Ok;
            }

            // ReSharper disable ValueParameterNotUsed
            set
            {
                throw new System.NotSupportedException();
            }

            // ReSharper restore ValueParameterNotUsed
        }
    }
}
