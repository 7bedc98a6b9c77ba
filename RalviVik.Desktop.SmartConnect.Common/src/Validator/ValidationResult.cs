/*
 * Aggregates step results into one overall severity for XML serialization: Failed if any step
 * failed, else OkWithWarnings if any step warned, else Ok.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    [XmlRoot]
    [XmlType]
    public class ValidationResult
    {
        private ValidationStepResult[] steps;

        public ValidationStepResult[] Steps
        {
            get { return this.steps; }
            set { this.steps = value; }
        }

        [XmlAttribute]
        public ValidationResultSeverity Result
        {
            get
            {
                // Steps must be set before this is read; an empty array yields Ok.
                var results = this.Steps.Select(step => step.Result).Distinct();
                if (results.Contains(ValidationResultSeverity.Failed))
                    return ValidationResultSeverity.Failed;
                if (results.Contains(ValidationResultSeverity.OkWithWarnings))
                    return ValidationResultSeverity.OkWithWarnings;
                return ValidationResultSeverity.Ok;
            }
            // Result is derived from Steps on each read, so assigning it throws.
            set { throw new NotSupportedException(); }
        }
    }
}
