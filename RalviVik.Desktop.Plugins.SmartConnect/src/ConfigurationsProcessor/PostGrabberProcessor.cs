/*
 * Turns grabber results into field values for one configuration header. Run first seeds automatic
 * default values for every target, then runs each target field through TransformBase, and finally
 * adds dialog info values, hidden transformation results and button captures. All results go into
 * FieldValuesMap, keyed by the Guid string of the field. TransformBase and ValueTargetProcessor
 * are handed this instance, which exposes GrabberResult, ScHeader, SourceCount and
 * GetCapturedValue. Most entries are added with Dictionary.Add, so a second result for the same
 * Guid throws ArgumentException, and the order of steps in Run decides which values a later step
 * can find.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RalviVik.Desktop.Diagnostics;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect.OcRangeProcessor;
using RalviVik.Desktop.Plugins.SmartConnect.TransformOutput;
using RalviVik.Desktop.Plugins.SmartConnect.Utilis;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Localization;
using RalviVik.Desktop.SmartConnectCommon;
using RalviVik.Platform.Html;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using RalviVik.WAFServices.Clients;
using RalviVik.WindowsApi;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    /// <summary>
    /// This class is for executing the configuration after we get the grabber result.
    /// </summary>
    internal class PostGrabberProcessor
    {
        private static ILogger logger = Logger.GetLogger(typeof(PostGrabberProcessor));

        /// <summary>
        /// The grabber results.
        /// </summary>
        private readonly ContentGrabberResult[] grabberResult;

        /// <summary>
        /// The Configuration Header
        /// </summary>
        private readonly RecognitionHeader scHeader;

        /// <summary>
        /// Collects messages from every step; the caller reads them through ExecutionMessages after
        /// Run.
        /// </summary>
        private List<ExecutionMessageType> executionMessages = new List<ExecutionMessageType>();

        /// <summary>
        /// We need it to get dialog info.
        /// </summary>
        private IConnectionManager connectionManager;

        /// <summary>
        /// The automatic defaults value targets which are captured before running the visible part of the configuration
        /// </summary>
        private List<ValueTargetDef> pendingAutomaticsDefaultValueTargets = new List<ValueTargetDef>();

        /// <summary>
        /// current window
        /// </summary>
        private IntPtr currentWindow;

        /// <summary>
        /// The dictionary with guid of ElementDef as the kay and the FielResult as value.
        /// </summary>
        public Dictionary<string, FieldResult> FieldValuesMap { get; }

        /// <summary>
        /// Button decision information
        /// </summary>
        private ButtonDecisionControl buttonDecisionControl;

        /// <summary>
        /// Only stores its arguments; nothing is processed until Run is called, and FieldValuesMap
        /// starts empty.
        /// </summary>
        public PostGrabberProcessor(ContentGrabberResult[] grabberResult, RecognitionHeader scHeader, IConnectionManager connectionManager, IntPtr window)
        {
            FieldValuesMap = new Dictionary<string, FieldResult>();
            this.grabberResult = grabberResult;
            this.scHeader = scHeader;
            this.connectionManager = connectionManager;
            this.currentWindow = window;

        }

        public void Run()
        {
            // One TransformBase instance serves every target field in this run.
            TransformBase transformBase = new TransformBase(this);

            // buttonDecisionControl is created before this call, since a ButtonFieldDef target
            // reaches AddAutomaticsDefault here.
            this.buttonDecisionControl = new ButtonDecisionControl(this.scHeader);
            AddAutomaticDefaultsToTargets();

            foreach (FieldDef fieldDef in this.scHeader.Targets)
            {
                FieldResult fieldResult = transformBase.RunWithFieldDef(fieldDef);
                // Each target field must yield a Guid not yet in the map, including the Guids of
                // automatic defaults added above, or Add throws.
                FieldValuesMap.Add(fieldResult.Guid.ToString(), fieldResult);
                this.executionMessages.AddRange(fieldResult.ExecutionMessages);
            }
            
            // The button timeout starts only after all target fields have been evaluated.
            this.buttonDecisionControl.StartCountingTimeout();

            // The order matters: dialog info values are in the map before hidden transformations
            // look up their sources, and button captures read values stored by all earlier steps.
            AddDialogInfoResultsToMap();
            AddAutoTransformResults();
            AddButtonToCaptureFieldValues();
        }

        /// <summary>
        /// For each button whose display conditions hold, joins the captured values of its
        /// value-target fragments, in order, into CapturedText and records a result under the
        /// button's Guid. For example, fragments holding 'AB' and '12', one with a
        /// RegularExpression, give CapturedText 'AB12' and IsFullFieldValueUsed false.
        /// </summary>
        private void AddButtonToCaptureFieldValues()
        {
            foreach (var button in this.buttonDecisionControl.Buttons)
            {

                if (EvaluateButtonTransformationConditions(button))
                {
                    String resultString = "";
                    bool bSubFieldNeeded = false;
                    // Fragments that are not ValueTargetDef add nothing; a fragment without a map
                    // entry adds an empty string and also counts as not using the full value.
                    foreach (ValueTargetDef vt in button.Text.SelectMany(fragment => fragment.Value.Where(x => x is ValueTargetDef)))
                    {
                        resultString += GetCapturedValue(vt.Guid);
                        if (!IsFullFieldValueUsed(vt.Guid) || vt.RegularExpression != null)
                            bSubFieldNeeded = true;
                    }
                    button.CapturedText = resultString;

                    FieldResult fieldResult = new FieldResult(button.Guid);
                    fieldResult.IsFullFieldValueUsed = !bSubFieldNeeded;

                    // Add throws if the button's Guid already has an entry.
                    this.FieldValuesMap.Add(fieldResult.Guid.ToString(), fieldResult);
                }
            } 
        }
        
        /// <summary>
        /// Use captured content for mapped targets which we do not have to show in the GUI
        /// </summary>
        /// <param name="fieldResult"></param>
        private void AddFieldValueMappings(FieldResult fieldResult)
        {
            // Copies the final result of the given field into a new entry for each hidden
            // MapSourceToTarget transformation sourced from it; each target Guid must not be in
            // the map yet.
            var result = this.scHeader.Transformations
                        .OfType<MapSourceToTargetTransformationDef>()
                        .Where(transformDef => transformDef.SourceGuid.Equals(fieldResult.Guid) && !transformDef.ShowTarget);
            foreach (var mappedTransfrom in result)
            {
                FieldResult mappedField = new FieldResult(mappedTransfrom.TargetGuid);
                mappedField.AddValue(fieldResult.GetFinalResult());
                this.FieldValuesMap.Add(mappedField.Guid.ToString(), mappedField);
            }
        }

        /// <summary>
        /// For each target, AutomaticsDefaults need to be added. Keep in mind that the TargetField might be a ButtonField
        /// what requires additional processing.
        /// </summary>
        private void AddAutomaticDefaultsToTargets()
        {
            // The query is lazy, so EnsureValueTargetDefaultsExist runs once per target during the
            // loop below; the number passed is one more than the number of source zones, e.g. 3
            // source zones give 4.
            var targetsWithDefaultValues = this.scHeader.Targets.Select(
                 fieldDef => new { TargetField = fieldDef, ValueTargetDef = this.scHeader.EnsureValueTargetDefaultsExist(fieldDef, TargetField.AutomaticPostfix, SourceCount + 1) });

            foreach (var setTarget in targetsWithDefaultValues)
            {
                logger.Debug($"Capture of automatic default values for Target '{setTarget.TargetField.Name}'");

                // Exact type comparison, so only ButtonFieldDef itself matches. Button targets are
                // only registered with the button control and kept pending, while other targets
                // have their default value processed and stored at once.
                if (setTarget.TargetField.GetType() == typeof(ButtonFieldDef))
                {
                    this.buttonDecisionControl.AddAutomaticsDefault(setTarget.ValueTargetDef);
                    this.pendingAutomaticsDefaultValueTargets.Add(setTarget.ValueTargetDef);
                }
                else
                {
                    // Processing also appends the result's messages to executionMessages.
                    FieldResult fieldResult = ProcessValueTargetDef(setTarget.ValueTargetDef);
                    FieldValuesMap.Add(fieldResult.Guid.ToString(), fieldResult);
                }
            }
        }

        /// <summary>
        /// Configuration contains transformations in NotShowInTarget which are only executed on the 
        /// automatic values defaults. Keep in mind that the Transformation result might be a ButtonField
        /// what requires additional processing.
        /// </summary>
        private void AddAutoTransformResults()
        {
            // Hidden transformations run in their configured order, so one can use as its source a
            // target stored by an earlier one.
            var transformations = new TransformBase(this);

            // Only transformations with ShowTarget false are run here; MapSourceToTarget ones are
            // excluded, and the hidden ones among them are copied by AddFieldValueMappings after
            // matching transformations.
            var transformationHide = this.scHeader.Transformations.Where(transform => transform.ShowTarget == false && transform.GetType() != typeof(MapSourceToTargetTransformationDef));

            foreach (var transformation in transformationHide)
            {
                logger.Debug($"Capture of automatic default values for Transform '{transformation.GetType().Name}'");

                // Dispatch uses the runtime type's simple name, so a subclass of a listed
                // transformation falls to the default case and throws.
                switch (transformation.GetType().Name)
                {
                    case nameof(MapValueToValueTransformationDef):
                    {
                        MapValueToValueTransformationDef mapValueToValueTransformation = transformation as MapValueToValueTransformationDef;
                        var result = this.FieldValuesMap.FirstOrDefault(pair => pair.Value.Guid == mapValueToValueTransformation.SourceGuid);
                        // Runs only when the source Guid already has an entry; otherwise no target
                        // entry is created.
                        if (this.FieldValuesMap.ContainsKey(mapValueToValueTransformation.SourceGuid.ToString()))
                        {
                            this.FieldValuesMap.Add(mapValueToValueTransformation.TargetGuid.ToString(), transformations.MapValueToValueTransform(mapValueToValueTransformation, new FieldResult(mapValueToValueTransformation.SourceGuid)));
                        }
                        break;
                    }
                    case nameof(TrimTransformationDef):
                    {
                        TrimTransformationDef trimTransformation = transformation as TrimTransformationDef;

                        // The source is found by the Guid stored in each result rather than by map
                        // key; when it is absent, the transformation is skipped.
                        FieldResult value = FieldValuesMap
                            .Where(pair => pair.Value.Guid == trimTransformation.SourceGuid)
                            .Select(pair => pair.Value)
                            .FirstOrDefault();

                        if (value != null)
                        {
                            this.FieldValuesMap.Add(trimTransformation.TargetGuid.ToString(), transformations.TrimTransform(trimTransformation, value));
                        }
                        break;
                    }
                    case nameof(RegExTransformationDef):
                    {
                        RegExTransformationDef regExTransformation = transformation as RegExTransformationDef;

                        // As with trimming, a missing source skips the transformation without a
                        // message.
                        FieldResult value = FieldValuesMap
                            .Where(pair => pair.Value.Guid == regExTransformation.SourceGuid)
                            .Select(pair => pair.Value)
                            .FirstOrDefault();

                        if (value != null)
                        {
                            this.FieldValuesMap.Add(regExTransformation.TargetGuid.ToString(), transformations.RegExTransform(regExTransformation, value));
                        }
                        break;
                    }

                    case nameof(TokenizeTransformationDef):
                    {
                        TokenizeTransformationDef tokenizeTransformation = transformation as TokenizeTransformationDef;
                        // Indexes the map directly, so a missing source throws
                        // KeyNotFoundException; the tokenizer is given the whole map, and the
                        // messages it returns are kept.
                        this.executionMessages.AddRange(transformations.TokenizeTransform(tokenizeTransformation, this.FieldValuesMap[tokenizeTransformation.SourceGuid.ToString()], this.FieldValuesMap));

                        break;
                    }

                    case nameof(MergeTransformationDef):
                    {
                        MergeTransformationDef mergeTransformation = transformation as MergeTransformationDef;
                        // Combines the final string of every source listed for the matching Guid
                        // using the configured separator; a listed source without a map entry
                        // throws KeyNotFoundException.
                        string mergedString =
                            this.scHeader.SourcesToMergeByMatchings[mergeTransformation.MatchingGuid]
                                .Select(source => this.FieldValuesMap[source.Guid.ToString()].GetFinalResult().String)
                                .CombineStringsWithSeparator(mergeTransformation.Separator);

                        // The merged string is checked against the transformation's assertions,
                        // and the messages are kept both in the global list and on the stored
                        // result.
                        ExecutionMessageType[] messages = transformations.AnalyseCapturedStringAgainstConditionsAndLog(mergeTransformation.Assert, mergedString,
                            ObjectKind.Transformation, mergeTransformation.Guid);

                        this.executionMessages.AddRange(messages);
                        this.FieldValuesMap.Add(mergeTransformation.TargetGuid.ToString(), new FieldResult(mergeTransformation.TargetGuid, new ValueTargetOutput(mergedString), messages));

                        break;
                    }

                    case nameof(RemoveValueTransformationDef):
                    {
                        RemoveValueTransformationDef removeValue = transformation as RemoveValueTransformationDef;
                        // String.Replace removes every occurrence, e.g. '12-34-56' with '-' gives
                        // '123456'. The target is then written with the indexer, so an existing
                        // entry is overwritten instead of causing an exception.
                        string foundString = this.FieldValuesMap[removeValue.SourceGuid.ToString()].GetFinalResult().String.Replace(removeValue.ValueToRemove, string.Empty);

                        // The result is stored under the target Guid, leaving the source intact.
                        this.FieldValuesMap[removeValue.TargetGuid.ToString()] = new FieldResult(new ValueTargetDef(removeValue.TargetGuid, removeValue.Name), new ValueTargetOutput(foundString));

                        break;
                    }

                    case nameof(MatchingTransformationDef):
                    { 
                        MatchingTransformationDef matchingTransform = transformation as MatchingTransformationDef;
                        // Computes matching results for all targets of the table from the source
                        // value; each entry of TargetGuids then picks the result whose TargetGuid
                        // equals its key.
                        MatchingTransformationResult[] results = transformations.MatchingTransformCalc(matchingTransform.SourceGuid.ToString(), matchingTransform.MatchingTable.Name);

                        foreach (KeyValuePair<Guid, FieldDef> target in matchingTransform.TargetGuids)
                        {
                            MatchingTransformationResult matchingResult = results.Where(res => res.TargetGuid == target.Key).FirstOrDefault();

                            FieldResult resultField = new FieldResult(target.Value, new ValueTargetOutput(matchingResult.Value), new ExecutionMessageType[0]);
                            resultField.IsFullFieldValueUsed = matchingResult.IsFullFieldValueUsed;

                            // Stored under the FieldDef's own Guid, and any hidden
                            // source-to-target mappings of that field are added right after.
                            this.FieldValuesMap.Add(target.Value.Guid.ToString(), resultField);
                            AddFieldValueMappings(resultField);
                        }
                        break;
                    }

                    case nameof(MapSourceToTargetTransformationDef):
                    {
                        MapSourceToTargetTransformationDef mapSourceToTarget = transformation as MapSourceToTargetTransformationDef;

                        if (mapSourceToTarget.SourceGuid != null && this.FieldValuesMap.ContainsKey(mapSourceToTarget.SourceGuid.ToString()) &&
                            mapSourceToTarget.TargetGuid != null && this.FieldValuesMap.ContainsKey(mapSourceToTarget.TargetGuid.ToString()))
                        {
                            FieldValuesMap[mapSourceToTarget.TargetGuid.ToString()] = FieldValuesMap[mapSourceToTarget.SourceGuid.ToString()];
                        }

                        break;
                    }

                    default:
                    {
                            // Any other transformation type stops the whole run with a translated
                            // error naming that type.
                            throw SmartConnectException.CreateTranslatedFormatted(new ArgumentOutOfRangeException(transformation.GetType().Name),
                                "UnknownTransformationForAutomatic", transformation.GetType().Name);
                    }
                }
                
            }
        }

        /// <summary>
        /// Add the dialog info values to the Map.
        /// </summary>
        private void AddDialogInfoResultsToMap()
        {
            // Adds one entry per DialogInfo source, keyed by the Guid of a new DialogInfoSourceDef
            // built from the source's position and TargetGuid. Corner positions read the header's
            // DialogInfo texts, and user positions read the session user's names or email.
            var dialogInfos = this.scHeader.Sources
                        .OfType<DialogInfoSourceDef>();

            // if there is at least one DialogInfo source, determine sessoin username information
            SessionUserNameInformation sessionUserNameInformation = dialogInfos.Count() > 0 ? new SessionUserNameInformation(this.connectionManager) : null;

            foreach (var info in dialogInfos)
            {
                string foundInfoString = null;
                // When the header has no DialogInfo, every position, including the user ones,
                // yields an empty value.
                if (this.scHeader.DialogInfo != null)
                {
                    switch (info.Position)
                    {
                        case DialogInfoPosition.UpperLeft:
                            foundInfoString = this.scHeader.DialogInfo.UpperLeft;
                            break;
                        case DialogInfoPosition.UpperRight:
                            foundInfoString = this.scHeader.DialogInfo.UpperRight;
                            break;
                        case DialogInfoPosition.LowerLeft:
                            foundInfoString = this.scHeader.DialogInfo.LowerLeft;
                            break;
                        case DialogInfoPosition.LowerRight:
                            foundInfoString = this.scHeader.DialogInfo.LowerRight;
                            break;
                        case DialogInfoPosition.UserShortName:
                            // Only the first user property read calls the settings service; later
                            // positions reuse the cached values.
                            foundInfoString = sessionUserNameInformation == null ? this.connectionManager.Session.OrganizationName : sessionUserNameInformation.ShortUsername;
                            break;
                        case DialogInfoPosition.UserLongName:
                            foundInfoString = sessionUserNameInformation == null ? this.connectionManager.Session.OrganizationName : sessionUserNameInformation.LongUsername;
                            break;
                        case DialogInfoPosition.UserEmail:
                            foundInfoString = sessionUserNameInformation == null ? this.connectionManager.Session.OrganizationName : sessionUserNameInformation.Email;
                            break;
                    }
                }

                DialogInfoSourceDef targetDialogInfo = new DialogInfoSourceDef(info.Position, info.TargetGuid);

                // An unmatched position or a missing text gives an empty string rather than null.
                var foundValue = new ValueTargetOutput(foundInfoString ?? "");
                var foundResult = new ExecutionMessageType[0];

                // Every DialogInfoAnalysis transformation whose source is this info's TargetGuid
                // checks the value, and their messages are gathered both globally and on the
                // result.
                var result = this.scHeader.Transformations
                            .OfType<DialogInfoAnalysisTransformationDef>()
                            .Where(transform => transform.SourceGuid.Equals(info.TargetGuid));

                foreach (var dialogTransform in result)
                {
                    if (dialogTransform != null)
                    {
                        TransformBase transformations = new TransformBase(this);

                        ExecutionMessageType[] messages = transformations.AnalyseCapturedStringAgainstConditionsAndLog(dialogTransform.Assert, foundValue.String);
                        executionMessages.AddRange(messages);
                        foundResult = foundResult.Concat(messages).ToArray();
                    }
                }

                FieldResult fieldResult = new FieldResult(targetDialogInfo, foundValue, foundResult);
                this.FieldValuesMap.Add(targetDialogInfo.Guid.ToString(), fieldResult); ;
            }
        }

        /// <summary>
        /// Delegates to ValueTargetProcessor with this instance as context and records the
        /// resulting messages.
        /// </summary>
        private FieldResult ProcessValueTargetDef(ValueTargetDef target)
        {
            ValueTargetProcessor normalTargetProcessor = new ValueTargetProcessor(this, target);
            FieldResult fieldResult = normalTargetProcessor.Process();
            this.executionMessages.AddRange(fieldResult.ExecutionMessages);
            return fieldResult;
        }

        /// <summary>
        /// Get the captured value.
        /// </summary>
        public string GetCapturedValue(Guid targetGuid)
        {
            // Returns the final string of the stored result, or an empty string when the Guid has
            // no entry, so callers can test Length without a null check.
            if (this.FieldValuesMap.ContainsKey(targetGuid.ToString()))
            {
                FieldResult fieldValue = this.FieldValuesMap[targetGuid.ToString()];
                return fieldValue.GetFinalResult().String;
            }
            return "";

        }

        /// <summary>
        /// Check if the full captured string is used
        /// when for stored in the FieldValuesMap.
        /// </summary>
        private bool IsFullFieldValueUsed(Guid targetGuid)
        {
            // A Guid without an entry counts as not using the full value.
            if (this.FieldValuesMap.ContainsKey(targetGuid.ToString()))
            {
                FieldResult fieldResult = this.FieldValuesMap[targetGuid.ToString()];
                return fieldResult.IsFullFieldValueUsed;
            }

            return false;
        }

        /// <summary>
        /// How many source zones do we have (in the designer)
        /// </summary>
        public int SourceCount
        {
            // Counts only SourceZoneDef sources, e.g. two zones plus one dialog info source give
            // 2.
            get { return this.scHeader.Sources.Where(src => src is SourceZoneDef).ToArray().Length; }
        }

        public List<ExecutionMessageType> ExecutionMessages
        {
            // The live list, not a copy.
            get { return this.executionMessages; }
        }

        /// <summary>
        /// Executes the transformation capturing the field value if all conditions to execute the transform are met
        /// </summary>
        private bool EvaluateButtonTransformationConditions(ButtonInfo buttonInfo)
        {
            // Starts from the button control's own decision and can only switch it off.
            // WhenAllFieldsAreFilled hides the button if any fragment value is empty, and
            // WhenAnyFieldsIsFilled hides it if all are empty: values 'X' and '' fail the first
            // but pass the second. A button with no value-target fragments passes the first and
            // fails the second.
            bool bButtonDisplayed = this.buttonDecisionControl.IsButtonDisplayed(buttonInfo);
            if (buttonInfo.DisplayCondition == DisplayConditionEnumType.WhenAllFieldsAreFilled)
            {
                var valueTargetDefList = buttonInfo.Text.SelectMany(fragment => fragment.Value.Where(x => x is ValueTargetDef)).Cast<ValueTargetDef>();
                if (valueTargetDefList.Any(x => GetCapturedValue(x.Guid).Length == 0))
                    bButtonDisplayed = false;
            }
            else if (buttonInfo.DisplayCondition == DisplayConditionEnumType.WhenAnyFieldsIsFilled)
            {
                var valueTargetDefList = buttonInfo.Text.SelectMany(fragment => fragment.Value.Where(x => x is ValueTargetDef)).Cast<ValueTargetDef>();
                if ( valueTargetDefList.All(x => GetCapturedValue(x.Guid).Length == 0))
                    bButtonDisplayed = false;
            }

            return bButtonDisplayed; 
        }

        /// <summary>
        /// Read by the helpers that receive this instance.
        /// </summary>
        public ContentGrabberResult[] GrabberResult => this.grabberResult;
        public RecognitionHeader ScHeader => this.scHeader;
    }
}
