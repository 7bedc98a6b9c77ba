/*
 * Wraps a Validator built from a fixed static list of validation steps, so that callers can check
 * a configuration and get a ValidationResult with one call.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator {
    public sealed class DefaultValidatorFacade {
        private Validator validator;
        /// <summary>
        /// Static, so every facade shares these step instances; they are passed to the Validator in
        /// the order listed.
        /// </summary>
        private static ValidationStepBase[] validatorSteps = new ValidationStepBase[] { new ValidateReferentialIntegrity(), new ValidateTypeInconsistencies(), new ValidateSuperfluousParts(), new ValidateMissingParts(), new ValidateContentIssues(), new ValidateLayoutIssues(), new ValidateSmartIndexSpecificRules(), new ValidateSmartSearchSpecificRules() };
        /// <summary>
        /// Returns the shared static array itself, not a copy.
        /// </summary>
        public ValidationStepBase[] ValidatorSteps {
            get {
                return validatorSteps;
            }
        }
        public DefaultValidatorFacade() {
            validator = new Validator(validatorSteps);
        }
        public ValidationResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider) {
            return this.validator.Validate(configuration, messageProvider);
        }
    }
}
