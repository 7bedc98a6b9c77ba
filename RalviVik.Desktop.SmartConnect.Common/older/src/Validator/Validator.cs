/*
 * Runs a fixed list of steps in the order given to the constructor against one configuration, each
 * producing its own result. It wraps those results in a ValidationResult whose Result is the worst
 * step severity.
 */
using System.Linq;

using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public class Validator
    {
        private readonly ValidationStepBase[] validationSteps;

        public ValidationStepBase[] ValidationSteps
        {
            get
            {
                return validationSteps;
            }
        }

        public Validator(params ValidationStepBase[] validationSteps)
        {
            this.validationSteps = validationSteps;
        }

        public ValidationResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // ToArray runs every step right away and in order, and an exception from any step
            // propagates. With no steps, Steps is empty and Result is Ok.
            var result = validationSteps.Select(
                validationStep => validationStep.Validate(configuration, messageProvider)).ToArray();

            return new ValidationResult { Steps = result };
        }
    }
}
