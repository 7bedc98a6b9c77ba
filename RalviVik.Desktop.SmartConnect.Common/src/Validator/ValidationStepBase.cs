/*
 * Abstract base for a validation step: it stores a string id given at construction, and each
 * subclass supplies the Validate check.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator {
    public abstract class ValidationStepBase {
        private readonly string stringId;

        public abstract ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider);

        public ValidationStepBase(string stringId) {
            this.stringId = stringId;
        }

        public string StringId {
            get {
                return stringId;
            }
        }
    }
}
