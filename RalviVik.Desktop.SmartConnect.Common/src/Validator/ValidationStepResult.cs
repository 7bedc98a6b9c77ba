/*
 * Holds one validation step's name, its description from the strings provider and its collected
 * messages, and derives the step's severity from those messages. Create takes the step's StringId
 * as the name and looks up the description with that same id. Checks append messages through
 * AddValidationMessage, while every public setter throws, so properties cannot be reassigned from
 * outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    [XmlType]
    public class ValidationStepResult
    {

        private readonly string description;
        private readonly string name;

        /// <summary>
        /// Messages hands out this same list, so readers see later additions and can change its
        /// contents.
        /// </summary>
        private readonly List<ExecutionMessageType> localValidationMessages = new List<ExecutionMessageType>();

        private ValidationStepResult(string stringId, string description)
        {
            this.description = description;
            this.name = stringId;
        }

        private ValidationStepResult() { }


        public static ValidationStepResult Create(ValidationStepBase validationStep, IStringsProvider messageProvider )
        {
            return new ValidationStepResult(validationStep.StringId, messageProvider.GetString(validationStep.StringId)  );
        }


        [XmlElement]
        public string Description
        {
            get { return this.description; }
            set { throw new NotSupportedException(); }
        }
        
        [XmlAttribute]
        public string Name
        {
            get { return this.name; }
            set { throw new NotSupportedException();  }
        }

        [XmlAttribute]
        public virtual ValidationResultSeverity Result
        {
            get
            {
                // Any Error message makes the step Failed; otherwise any Warning makes it
                // OkWithWarnings; other severities or no messages give Ok. For example, messages
                // [Warning, Error] yield Failed.
                var severities = localValidationMessages.Select(msg => msg.Severity).Distinct().ToArray();
                if (severities.Contains(MessageSeverityType.Error))
                    return ValidationResultSeverity.Failed;
                if (severities.Contains(MessageSeverityType.Warning))
                    return ValidationResultSeverity.OkWithWarnings;
                return ValidationResultSeverity.Ok;
            }
            set { throw new NotSupportedException(); }
        }

        public List<ExecutionMessageType> Messages
        {
            get { return this.localValidationMessages; }
            set { throw new NotSupportedException(); }
        }

        public void AddValidationMessage(ExecutionMessageType message)
        {
            this.localValidationMessages.Add(message);
        }
    }
}
