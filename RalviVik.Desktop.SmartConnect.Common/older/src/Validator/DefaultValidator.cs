/*
 * Runs a fixed set of validation steps over a SmartConnect configuration and gathers their
 * messages. DefaultValidatorFacade builds one shared array of step objects, hands it to a
 * Validator and forwards Validate calls to it. Each step derives from ValidationStepBase, carries
 * a string id and returns a ValidationStepResult. The content step reports duplicate anchor, zone
 * and control names and duplicate anchor search strings. It also checks that the sample's
 * recognized title matches the window-title wildcard, with WildCard turning that wildcard into an
 * anchored, case-insensitive regex.
 */
namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    public sealed class DefaultValidatorFacade
    {
        private Validator validator;

        /// <summary>
        /// Static, so every facade instance and the ValidatorSteps property refer to this same
        /// array object.
        /// </summary>
        private static ValidationStepBase[] validatorSteps = new ValidationStepBase[]
        {
            new ValidateReferentialIntegrity(),
            new ValidateTypeInconsistencies(),
            new ValidateSuperfluousParts(),
            new ValidateMissingParts(),
            new ValidateContentIssues(),
            new ValidateLayoutIssues(),
            new ValidateSmartIndexSpecificRules(),
            new ValidateSmartSearchSpecificRules()
        };

        public ValidationStepBase[] ValidatorSteps
        {
            get
            {
                return validatorSteps;
            }
        }

        public DefaultValidatorFacade()
        {
            // Gives the shared step array to Validator; Validate on this facade does nothing but
            // forward to it.
            validator = new Validator(validatorSteps);
        }

        public ValidationResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            return validator.Validate(configuration, messageProvider);
        }
    }

    public abstract class ValidationStepBase
    {
        private readonly string stringId;

        /// <summary>
        /// Subclasses pass a fixed id; ValidateContentIssues passes its own class name.
        /// </summary>
        public ValidationStepBase(string stringId)
        {
            this.stringId = stringId;
        }

        public string StringId
        {
            get
            {
                return stringId;
            }
        }

        public abstract ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider);
    }

    public class ValidateContentIssues : ValidationStepBase
    {
        public ValidateContentIssues() : base("ValidateContentIssues") { }

        public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
        {
            // One result object collects the messages of the E01, E02 and E03 checks, added in
            // that order.
            var result = ValidationStepResult.Create(this, messageProvider);
            ContentIssueE01(configuration, messageProvider, result);
            ContentIssueE02(configuration, messageProvider, result);
            ContentIssueE03(configuration, messageProvider, result);

            return result;
        }

        private void ContentIssueE01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Each kind is checked separately, so an anchor and a zone with the same name raise
            // nothing.
            CheckE01(configuration.GetAllAnchorDefs(), "Validate_E01_AnchorNameIsUsedMoreThenOnes", ObjectKind.Anchor, messageProvider, result);
            CheckE01(configuration.GetAllZoneDefs(), "Validate_E01_ZoneNameIsUsedMoreThenOnes", ObjectKind.Zone, messageProvider, result);
            CheckE01(configuration.GetAllControlDefs(), "Validate_E01_ControlNameIsUsedMoreThenOnes", ObjectKind.Control, messageProvider, result);
        }

        private static void CheckE01<T>(IEnumerable<T> elements, string formatStringId, ObjectKind objectKind, IStringsProvider messageProvider, ValidationStepResult result) 
            where T : ElementDef
        {
            CheckE(elements, formatStringId, objectKind, messageProvider, result, (T item) => item.Name, "E01");
        }

        private static void CheckE<T>(IEnumerable<T> elements, string formatStringId, ObjectKind objectKind, IStringsProvider messageProvider, ValidationStepResult result, Func<T, string> groupingFun, string errorCode) 
            where T : ElementDef
        {
            // Keeps only keys shared by two or more elements. For example, three controls named OK
            // form one group, which yields a single E01 message carrying OK as its key.
            var sameElementGroups = elements.GroupBy((T item) => groupingFun(item)).Where(sameNameGroup => sameNameGroup.Count() > 1);

            foreach (var sameElementGroup in sameElementGroups)
            {
                // The message identifies the group's first element; the other elements sharing the
                // key appear only through the key in the text.
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = sameElementGroup.First().Guid.ToString(),
                    ElementName = sameElementGroup.First().Name,
                    ObjectKind = objectKind,
                    Severity = MessageSeverityType.Error,
                    Text = new ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString(formatStringId, errorCode, sameElementGroup.Key)
                    }
                });
            }
        }

        private void ContentIssueE02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            foreach (var anchorDef in configuration.GetAllAnchorDefs())
            {
                // Counts over the full anchor list again for each anchor, so every anchor whose
                // search string is shared gets its own message. Two anchors with the same string
                // give two E02 messages, whereas E01 gives one per group.
                if (configuration.GetAllAnchorDefs().Count((AnchorDef item) => item.SearchString == anchorDef.SearchString) > 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        ObjectIdentifier = anchorDef.Guid.ToString(),
                        ElementName = anchorDef.Name,
                        ObjectKind = ObjectKind.Anchor,
                        Severity = MessageSeverityType.Error,
                        Text = new ObservableCollection<string>
                        {
                            messageProvider.GetFormattedString("Validate_E02_AnchorSearchStringIsUsedMoreThenOnes", "E02", anchorDef.SearchString)
                        }
                    });
                }
            }
        }

        private void ContentIssueE03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
        {
            // Walks the sample and header chains directly, so a null link in either throws instead
            // of producing a message. The whole title must match the expression, ignoring case.
            if (!WildCard.IsMatching(configuration.Body.Sample.FaceSamples.FaceSample.RecognizedTitle, configuration.Header.SourceWindow.WindowTitleMatchExpression))
            {
                result.AddValidationMessage(new ExecutionMessageType
                {
                    ObjectIdentifier = configuration.Body.Sample.FaceSamples.FaceSample.Guid.ToString(),
                    ElementName = "--",
                    ObjectKind = ObjectKind.Control,
                    Severity = MessageSeverityType.Error,
                    Text = new ObservableCollection<string>
                    {
                        messageProvider.GetFormattedString("Validate_E03_RecognizedTitleNotMatchWindowTitleMatchExpression", 
                            "E03",
                            configuration.Body.Sample.FaceSamples.FaceSample.RecognizedTitle,
                            configuration.Header.SourceWindow.WindowTitleMatchExpression)
                    }
                });
            }
        }
    }

    public class WildCard
    {
        public static string WildcardToRegex(string pattern)
        {
            // Regex.Escape turns * and ? into \* and \?, which are then mapped to .* and a single
            // dot; ^ and $ force a whole-string match. Example: Report*.txt becomes
            // ^Report.*\.txt$.
            return "^" + System.Text.RegularExpressions.Regex.Escape(ClearExceptionChars(pattern)).
             Replace("\\*", ".*").
             Replace("\\?", ".")  + "$";
        }

        public static bool IsMatching(string pText,string pMatchingValue)
        {
            // Builds a new regex on each call; a null pattern or a null text raises an exception
            // rather than returning false.
            System.Text.RegularExpressions.Regex wildCardExpression 
                = new System.Text.RegularExpressions.Regex(WildcardToRegex(pMatchingValue), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return wildCardExpression.IsMatch(pText);
        }

        private static string ClearExceptionChars(string checkedValue)
        {
            checkedValue.Trim();

            checkedValue.Replace("[", "");
            checkedValue.Replace("]", "");
            checkedValue.Replace("{", "");
            checkedValue.Replace("}", "");
            checkedValue.Replace("<", "");
            checkedValue.Replace(">", "");

            return checkedValue;
        }
    }
}
