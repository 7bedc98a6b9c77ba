/*
 * Runs a fixed list of validation steps against one configuration and gathers their results;
 * IStringsProvider supplies the text for step descriptions and messages.
 */
using System.Linq;
using System.Xml.Serialization;

using RalviVik.WAFServices.DataContracts.SmartConnect;


namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public class Validator
    {
        private readonly ValidationStepBase[] validationSteps;

        public ValidationStepBase[] ValidationSteps
        {
            get { return validationSteps; }
        }

        public Validator(params ValidationStepBase[] validationSteps)
        {
            this.validationSteps = validationSteps;
        }


        public ValidationResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // ToArray runs the steps at once in constructor order, each with the same
            // configuration and provider; with no steps the overall result is Ok.
            var steps = validationSteps.Select(
                (validationStep) => validationStep.Validate(configuration, messageProvider)
                ).ToArray();

            return new ValidationResult() { Steps = steps };
        }
    }

    public interface IStringsProvider
    {
        string GetString(string stringId);
        string GetFormattedString(string stringId, params object[] args);
    }

}
