using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Jobs.Config.Extensions;
using System.Linq;
using RalviVik.Printer.Configurator.ViewModel;
using JobsProcessType = RalviVik.Jobs.Config.ProcessType;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    public class Mode 
    {
        #region private data
        private string name;
        private List<DWProductTypes> licenses;
        private List<string> currentImportDocTypes;

        #region diving into configured activities or configs, which will be cleared on save

        // list of tuples of <parentProzess,DefType> (e.g. <PrinterProcessDef, RecognizeActConfig>) which have to be cleared (pruned) before saving the configuration
        // these are activity configs which have been visited before (i.e. configured so far) but which are now within the current ModeConfig made disabled AND should be cleared
        private List<Tuple<ProcessDef, ProcessConfig>> activityConfigsToClearOnSave; 
        #endregion

        private ModeConfig config;
        private bool recognizeActConfigTargetWasReconstructedFromIndexActConfig = false;

        private DocumentSourceType originalSourceType;

        #endregion

        #region construction
        /// <summary>
        /// Loads the mode XML before registering for doc-type messages, so a failed load leaves no
        /// messenger registration behind for this instance.
        /// </summary>
        public Mode(string name)
        {
            this.name = name;
            this.activityConfigsToClearOnSave = new List<Tuple<ProcessDef, ProcessConfig>>();
            this.currentImportDocTypes = new List<string>();
            this.licenses = new List<DWProductTypes>();
            LoadModeConfig(name);

            // register for event of imported document types changed
            Messenger.Default.Register<ImportedDocTypesChangedEventArgs>
                (this, OnImportedDocTypesChanged);
        }
        #endregion

        #region License management
        /// <summary>
        /// Adds each product only once, so the license list holds no duplicates. A null list throws
        /// when enumerated.
        /// </summary>
        public void AddLicenses(List<DWProductTypes> products)
        {
            foreach (var p in products)
            {
                if (!this.licenses.Contains(p))
                {
                    this.licenses.Add(p);
                }
            }
        }

        public void AddLicense(DWProductTypes product)
        {
            if (!this.licenses.Contains(product))
            {
                this.licenses.Add(product);
            }
        }

        public bool HaveLicense(DWProductTypes product)
        {
            return this.licenses.Contains(product);
        }

        /// <summary>
        /// Compares by enum name, case-sensitively. A name that is not a DWProductTypes member
        /// never matches and gives false.
        /// </summary>
        public bool HaveLicense(String productName)
        {
            bool haveLic = false;
            string prodName;
            foreach (var prod in this.licenses)
            {
                prodName = Enum.GetName(typeof (DWProductTypes), prod);
                if (prodName == productName)
                {
                    haveLic = true;
                    break;
                }
            }

            return haveLic;
        }
        #endregion

        #region current import document types
        /// <summary>
        /// Currently set document types, i.e. filter for import operations
        /// </summary>
        public List<string> CurrentImportDocTypes
        {
            get { return this.currentImportDocTypes; }
            set { this.currentImportDocTypes = value;}
        }

        /// <summary>
        /// Method to be called when the Messenger which message ImportedDocTypesChangedEventArgs
        /// This is sent by the IdentificationVM when the user wants to add/remove a document type for import
        /// </summary>
        /// <param name="args"></param>
        private void OnImportedDocTypesChanged(ImportedDocTypesChangedEventArgs args)
        {
            this.currentImportDocTypes = new List<string>(args.AllCurrentDocTypes);
        }
        #endregion

        #region methods for dealing with configured procedes whose tart activities are not included in the ModeConfig.
        internal void ClearActivityConfigsToClearOnSave()
        {
            this.activityConfigsToClearOnSave.Clear();
        }

        /// <summary>
        /// Records a config to prune on the next save, at most one per parent process and activity
        /// type. Returns false if one is already recorded. Recognize and RecognizeMetadata share
        /// the RecognizeActConfig class, so a business config whose Id equals the metadata config's
        /// Id is classed as RecognizeMetadata before the duplicate check.
        /// </summary>
        public bool AddActivityToBeClearedOnSave(ProcessDef parentProcess, ProcessConfig actConfig)
        {
            bool added = false;
            JobsProcessType parentProcessType = ProcessDefAccessor.GetProcessType(parentProcess.Type);
            JobsProcessType actConfigType = ProcessDefAccessor.GetProcessType(actConfig);

            // special stuff as we cannot distinguish RCActConfig from RecActConfig by ProcessDefAccessor.GetProcessType
            if (actConfigType == JobsProcessType.Recognize &&
                parentProcessType == JobsProcessType.PrinterProcess)
            {
                ProcessDefAccessor parentProcessAccessor = new ProcessDefAccessor(parentProcess as PrinterProcessDef);
                if (parentProcessAccessor.RecognizeMetadataActConfig != null &&
                    parentProcessAccessor.RecognizeMetadataActConfig.Id == actConfig.Id)
                {
                    actConfigType = JobsProcessType.RecognizeMetadata;
                }
            }

            // add only if we don't already have this act config in the list
            if (!WillActivityBeClearedOnSave(parentProcess, actConfigType))
            {
                this.activityConfigsToClearOnSave.Add(new Tuple<ProcessDef, ProcessConfig>(parentProcess, actConfig));
                added = true;
            }

            return added;
        }

        public bool RemoveActivityToBeCleared(ProcessDef parentProcess, JobsProcessType activityType)
        {
            bool removed = false;

            var existingTupel = GetActivityToBeCleared(parentProcess, activityType);
            if (existingTupel != null)
            {
                this.activityConfigsToClearOnSave.Remove(existingTupel);
                removed = true;
            }

            return removed;
        }

        /// <summary>
        /// Finds the recorded tuple for a parent process and activity type by reference equality of
        /// the parent. RecognizeMetadata is matched by comparing config Ids with the parent's
        /// metadata config, because its type cannot be told from the class. Returns null if nothing
        /// matches.
        /// </summary>
        public Tuple<ProcessDef, ProcessConfig> GetActivityToBeCleared(ProcessDef parentProcess, JobsProcessType activityType)
        {
            JobsProcessType type;
            Tuple<ProcessDef, ProcessConfig> result = null;      // the tuple we searched for and found

            // Special treatment for RecognizeMetadataActivity: as this activity is physically 
            // configured with a RecognizeActConfig all the above would not work as the ProcessType
            // is also expected to be Recognize. 
            // As Mode cannot distinguish between Recognize and RecognizeMetadata the method is called
            // explicitely with RecognizeMetadata as argument. Then we can just go over 
            // ActivityDefAccessor accesors
            if (activityType == JobsProcessType.RecognizeMetadata && parentProcess is PrinterProcessDef)
            {
                ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(parentProcess);
                foreach (var tuple in this.activityConfigsToClearOnSave)
                {
                    // Compares the parent process by reference, so the tuple must hold the same
                    // ProcessDef instance that is used later, not a copy.
                    if (tuple.Item1 == parentProcess &&
                        tuple.Item2 is RecognizeActConfig &&
                        processDefAccessor.RecognizeMetadataActConfig != null &&
                        tuple.Item2.Id == processDefAccessor.RecognizeMetadataActConfig.Id)
                    {
                        result = tuple;
                        break;
                    }
                }
            }
            else
            {
                foreach (var tuple in this.activityConfigsToClearOnSave)
                {
                    // determine type of tupel[1] = act config
                    type = ProcessDefAccessor.GetProcessType(tuple.Item2);

                    if (tuple.Item1 == parentProcess && type == activityType)
                    {
                        result = tuple;
                        break;
                    }
                }
            }

            return result;
        }

        public bool WillActivityBeClearedOnSave(ProcessDef parentProcess, JobsProcessType activityType)
        {
            var tuple = GetActivityToBeCleared(parentProcess, activityType);
            return (tuple != null); 
        }
        #endregion

        #region Methods
        /// <summary>
        /// The mode name selects an embedded XML resource under the Modes.Configs namespace. An
        /// unknown name gives a null stream, and reading it fails while the mode is being
        /// constructed.
        /// </summary>
        private void LoadModeConfig(string name)
        {
            string uri = @"RalviVik.Printer.Configurator.Infrastructure.Modes.Configs." + name + ".xml";
            XmlSerializer xml = new XmlSerializer(typeof(ModeConfig));
            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(uri);
            this.config = (ModeConfig)xml.Deserialize(XmlReader.Create(stream));
        }
        #endregion

        #region accesors
        public string Name { get { return this.name; } }
        public ModeConfig Config { get { return this.config; } }

        /// <summary>
        /// Looks the key up in the mode's translations first and falls back to the key itself. The
        /// result then goes through the application localization, so a mode can redirect a key to a
        /// different resource entry.
        /// </summary>
        public string GetLocalizedString(string key)
        {
            string valueToTranslate = key; // fall back is original key

            // translate the key (at runtime) if it is specified in the Mode specific translations dictionary
            if (Config.TranslationsDictionary.ContainsKey(key))
            {
                valueToTranslate = this.Config.TranslationsDictionary[key];
            }
                
            // return localized string from Silverlight?
            return App.Instance.Localization.GetLocalizedString(valueToTranslate);
        }

        /// <summary>
        /// Returns the localized string of the specified key with a replacement for "{0}" by args[0]
        /// </summary>
        /// <param name="key"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string GetLocalizedString(string key, object[] args)
        {
            string valueToTranslate = key; // fall back is original key

            // translate the key (at runtime) if it is specified in the Mode specific translations dictionary
            if (Config.TranslationsDictionary.ContainsKey(key))
            {
                valueToTranslate = this.Config.TranslationsDictionary[key];
            }

            // return localized string from Silverlight?
            return App.Instance.Localization.GetLocalizedString(valueToTranslate, args);
        }  


        /// <summary>
        /// Returns the PageDisablings configuration of the specified page
        /// </summary>
        /// <param name="pageUri"></param>
        /// <returns></returns>
        public PageDisablings GetPageDisablings(string pageUri)
        {
            PageDisablings pageDisablings = null;

            PageConfig pageConfig = this.Config.GetPageConfig(pageUri);
            if (pageConfig != null &&
                pageConfig.PageDisablings != null)
            {
                pageDisablings = pageConfig.PageDisablings;
            }

            return pageDisablings;
        }

        /// <summary>
        /// Checks if the specified page must be disabled or hidden / eliminated. In addition the caller can specify one or more document types. 
        /// If one of these doc types is a disabling criterion then the disabling type may change.
        /// </summary>
        /// <param name="pageUri"></param>
        /// <param name="docTypes">document types which might be criteria for page disabling or hiding</param>
        /// <returns></returns>
        public UiDisableType GetPageDisableType(string pageUri, ObservableCollection<string> docTypes)
        {
            UiDisableType disableType = UiDisableType.Enable;

            PageConfig pageConfig = this.Config.GetPageConfig(pageUri);
            if (pageConfig != null)
            {
                // first check if the page is disabled because necessary license is missing
                if (pageConfig.RequiredLicense != null &&
                    !HaveLicense(pageConfig.RequiredLicense.Product))
                {
                    if (pageConfig.RequiredLicense.ActionWhenLicenseMissing == ClearActionType.Disable)
                    {
                        disableType = UiDisableType.Disable;
                    }
                    else if (pageConfig.RequiredLicense.ActionWhenLicenseMissing == ClearActionType.Delete)
                    {
                        disableType = UiDisableType.Hide;
                    }
                }

                // then check  if there is a second criterion which might change the disable type
                if (pageConfig.PageDisablings != null && docTypes != null)
                {
                    foreach (var disabling in pageConfig.PageDisablings.Items)
                   {
                       if (docTypes.Contains(disabling.DocType))
                       {
                           disableType = disabling.DisableType;
                           break;
                       }
                   }
                }
            }

            return disableType;
        }

        /// <summary>
        /// Goes through all PageConfigs of the current ModeConfig and checks if they can remain enabled or if they must
        /// be disabled or pruned.
        /// Returns a list of pruned or disabled (i.e. disableType is not UiDisableType.Enable)
        /// </summary>
        /// <param name="importedDocTypes"></param>
        /// <returns></returns>
        public List<PageConfig> GetDisabledOrHiddenPageConfigs(ObservableCollection<string> importedDocTypes)
        {
            List<PageConfig> disabledOrPrunedPageConfigs = new List<PageConfig>();

            UiDisableType disableType;
            foreach (PageConfig pageConfig in this.Config.Pages)
            {
                disableType = GetPageDisableType(pageConfig.Uri, importedDocTypes);
                if (disableType == UiDisableType.Disable ||
                    disableType == UiDisableType.Hide)
                {
                    disabledOrPrunedPageConfigs.Add(pageConfig);
                }
            }

            return disabledOrPrunedPageConfigs;
        }

        public ProcessDisableType GetProcessDisableType(ConfigurableProcess process, List<string> docTypes)
        {
            ProcessDisableType disableType = ProcessDisableType.Enable;

            ProcessDisabling disabling = GetProcessDisabling(process, docTypes);
            if (disabling != null)
            {
                disableType = disabling.DisableType;
            }

            return disableType;
        }

        /// <summary>
        /// Returns the first disabling whose doc type is listed, so the order in the mode file
        /// decides which one wins when several match. Null docTypes throws if the process has
        /// disablings.
        /// </summary>
        public ProcessDisabling GetProcessDisabling(ConfigurableProcess process, List<string> docTypes)
        {
            ProcessDisabling disabling = null;

            if (process.Disablings != null)
            {
                foreach (var pdis in process.Disablings)
                {
                    if (docTypes.Contains(pdis.DocType))
                    {
                        disabling = pdis;
                        break;
                    }
                }
            }

            return disabling;
        }

        /// <summary>
        /// This method allows to prepare an old configuration setting for using in a mode aware configurator running inside an MS
        /// or a Web environment.
        /// The logic is as follows:
        /// * if the targetFields of a recActConfig are not configured yet (because we come from the windows configurator with the 
        ///   old configuration approach whereas configuration of index activity mapped directly to file cabinet field name) then
        ///   the caller has to use this Mode specific utility method to generate the recognize activity configuration from the given
        ///   RecognizeActConfig and IndexActConfig
        /// </summary>
        /// <param name="recActConfig"></param>
        /// <param name="idxActConfig"></param>
        internal void ReconstructRecognizeActConfigTargetFromIndexActConfig(RecognizeActConfig recActConfig, IndexActConfig idxActConfig)
        {
            // Runs only while the recognize target has no fields, so calling it again after a
            // rebuild adds nothing. Each index assignment becomes a recognition field named after
            // its target field, reusing an existing field of the same name and type. A constant or
            // a mapped system variable becomes a Connection in the field's first value target.
            if (recActConfig.Header.Target.Fields.Count == 0)
            {
                RecognitionField field;
                FixedValue fixedValue;
                Connection conn;
                DWSystemVariable sysVar;

                foreach (var assignment in idxActConfig.Assignments)
                {
                    fixedValue = null;
                    sysVar = null;

                    // create recognition field; we expect that there is no RecognitionField referencing that dialog field
                    // in the RecActCfg as the corresponding target FileCabientField did not exist at all
                    field = recActConfig.GetField(assignment.TargetFieldName, assignment.FieldType);
                    if (field == null)
                    {
                        field = RecognitionFieldFactory.Create();
                        field.DBFieldName = assignment.TargetFieldName;
                        field.DlgLabel = assignment.TargetFieldName;
                        field.DWFieldType = assignment.FieldType;
                        recActConfig.Header.Target.Fields.Add(field); // add to list

                    }

                    // determine fixed value or DW sys. variable for the field
                    if (assignment.ValueBin is Constant)
                    {
                        // Constants are turned into the matching fixed-value type. A text list is
                        // joined into one string and a numeric value is narrowed to float. A
                        // constant of any other subclass leaves fixedValue null and adds no
                        // connection.
                        if (assignment.ValueBin is TextConstant)
                        {
                            var txtConst = assignment.ValueBin as TextConstant;
                            fixedValue = new StringValue { Value = txtConst.Value };
                        }
                        else if (assignment.ValueBin is TextListConstant)
                        {
                            var txtConst = assignment.ValueBin as TextListConstant;
                            string s = Transformer.ConvertTextListToString(txtConst.Value);
                            fixedValue = new StringValue { Value = s };
                        }
                        else if (assignment.ValueBin is NumericConstant)
                        {
                            var numConst = assignment.ValueBin as NumericConstant;
                            fixedValue = new NumericValue { Value = (float)numConst.Value };
                        }
                        else if (assignment.ValueBin is DateConstant)
                        {
                            var dateConst = assignment.ValueBin as DateConstant;
                            fixedValue = new DateValue { Value = dateConst.Value };
                        }

                    }
                    else if (assignment.ValueBin is SystemVariable)
                    {
                        if (assignment.ValueBin is TextSystemVariable)
                        {
                            var txtSysVar = assignment.ValueBin as TextSystemVariable;
                            sysVar = DWSystemVariableFactory.Create();
                            sysVar.Name = GetDWSystemVariableName(txtSysVar.Key);
                        }
                        else if (assignment.ValueBin is DateSystemVariable)
                        {
                            var dateSysVar = assignment.ValueBin as DateSystemVariable;
                            sysVar = DWSystemVariableFactory.Create();
                            sysVar.Name = GetDWSystemVariableName(dateSysVar.Key);
                        }
                        else if (assignment.ValueBin is NumericSystemVariable)
                        {
                            var numSysVar = assignment.ValueBin as NumericSystemVariable;
                            sysVar = DWSystemVariableFactory.Create();
                            sysVar.Name = GetDWSystemVariableName(numSysVar.Key);
                        }
                    }

                    // create and add new Connection object
                    conn = ConnectionFactory.Create();
                    if (fixedValue != null)
                    {
                        conn.Source = fixedValue;
                        // Assumes the new field's ValueTargets already holds at least one entry,
                        // because only index 0 is written.
                        field.ValueTargets[0].Add(conn);
                    }
                    else if (sysVar != null && sysVar.Name != DWSystemVariableName.None)
                    {
                        conn.Source = sysVar;
                        field.ValueTargets[0].Add(conn);
                    }
                }
            }
        }
        /// <summary>
        /// Keys with no DW system variable counterpart, and keys not listed, map to None, which the
        /// caller skips.
        /// </summary>
        private static DWSystemVariableName GetDWSystemVariableName(TextSystemVariableKey key)
        {
            DWSystemVariableName varName = DWSystemVariableName.None;

            switch (key)
            {
                case TextSystemVariableKey.LastDocTypeUsed:
                    varName = DWSystemVariableName.None;
                    break;
                case TextSystemVariableKey.LastFileCabinetGuidUsed:
                    varName = DWSystemVariableName.ServerModuleLastFileCabinetGuidUsed;
                    break;
                case TextSystemVariableKey.LastBasketGuidUsed:
                    varName = DWSystemVariableName.ServerModuleLastBasketGuidUsed;
                    break;
                case TextSystemVariableKey.LastBasketNameUsed:
                    varName = DWSystemVariableName.ServerModuleLastBasketNameUsed;
                    break;
                case TextSystemVariableKey.LastUserNameUsed:
                    varName = DWSystemVariableName.ServerModuleLastUserNameUsed;
                    break;
                case TextSystemVariableKey.LastRawTextDocumentWithDBGuid:
                    varName = DWSystemVariableName.LastRawTextDocumentWithDBGuid;
                    break;
                case TextSystemVariableKey.LastRawTextDocumentWithBWGuid:
                    varName = DWSystemVariableName.LastRawTextDocumentWithBWGuid;
                    break;
                case TextSystemVariableKey.LastStoredDocumentGuid:
                    varName = DWSystemVariableName.LastStoredDocumentGuid;
                    break;
                case TextSystemVariableKey.LastStoredDocumentName:
                    varName = DWSystemVariableName.LastStoredDocumentName;
                    break;
                case TextSystemVariableKey.LastUserIdUsed:
                    varName = DWSystemVariableName.None;
                    break;
                case TextSystemVariableKey.CurrentUserId:
                    varName = DWSystemVariableName.None;
                    break;
            }

            return varName;
        }

        private static DWSystemVariableName GetDWSystemVariableName(NumericSystemVariableKey key)
        {
            DWSystemVariableName varName = DWSystemVariableName.None;

            switch (key)
            {
                case NumericSystemVariableKey.LastStoredDocumentID:
                    varName = DWSystemVariableName.None;
                    break;
            }

            return varName;
        }

        private static DWSystemVariableName GetDWSystemVariableName(DateSystemVariableKey key)
        {
            DWSystemVariableName varName = DWSystemVariableName.None;

            switch (key)
            {
                case DateSystemVariableKey.DateTime:
                    varName = DWSystemVariableName.DateTime;
                    break;
                case DateSystemVariableKey.CurrentDate:
                    varName = DWSystemVariableName.CurrentDate;
                    break;
                case DateSystemVariableKey.CurrentTime:
                    varName = DWSystemVariableName.CurrentTime;
                    break;
                case DateSystemVariableKey.LocalDateTime:
                    varName = DWSystemVariableName.LocalDateTime;
                    break;

            }

            return varName;
        }

        public bool RecognizeActConfigTargetWasReconstructedFromIndexActConfig
        {
            get { return this.recognizeActConfigTargetWasReconstructedFromIndexActConfig; }
            set { this.recognizeActConfigTargetWasReconstructedFromIndexActConfig = value; }
        }

        /// <summary>
        /// Compare two lists of configured activities for equality
        /// </summary>
        /// <param name="activities1"></param>
        /// <param name="activities2"></param>
        /// <returns></returns>
        private bool AreConfiguredActivitiesEqual(ObservableCollection<ConfiguredActivity> activities1, ObservableCollection<ConfiguredActivity> activities2)
        {
            // both null?
            if (activities1 == null && activities2 == null)
            {
                return true;
            }

            // one of the two null?
            if (activities1 == null || activities2 == null)
            {
                return false;
            }

            // compare counts
            if (activities1.Count == 0 && activities2.Count == 0)
            {
                return true;
            }

            if (activities1.Count == 0 || activities2.Count == 0)
            {
                return false;
            }

            // compare contents and sizes
            bool equal = true;
            // A working copy of activities2 is consumed. Each activity of activities1 removes one
            // entry of the same Type, so duplicate types must match in count. For example, [Print,
            // Print] against [Print, Store] gives false.
            var actList = new ObservableCollection<ConfiguredActivity>();  // copy list 2 to leave the original untouched

            foreach (var act in activities2)
            {
                actList.Add(act);
            }

            foreach (var act in activities1)
            {
                equal = RemoveConfiguredActivity(act, actList);
                if (!equal)
                {
                    break;  // quick return with what we already know
                }
            }

            // Entries left in the copy mean activities2 had more items than activities1 matched,
            // so the lists differ.
            if (actList.Count > 0)
            {
                // there were more elements in the list, i.e. number of elemens was larger in activities2 than in activities1
                equal = false;
            }

            return equal;
        }

        /// <summary>
        /// Removes the first entry of the same Type only and returns whether one was found. Other
        /// properties of the activity are not compared.
        /// </summary>
        private bool RemoveConfiguredActivity(ConfiguredActivity activity, ObservableCollection<ConfiguredActivity> activityList)
        {
            bool removed = false;
            ConfiguredActivity itemToRemove = null;

            foreach (var a in activityList)
            {
                if (a.Type == activity.Type)
                {
                    itemToRemove = a;
                    removed = true;
                    break;
                }
            }

            if (itemToRemove != null)
            {
                activityList.Remove(itemToRemove);
            }

            return removed;
        }

        public DocumentSourceType OriginalSourceType
        {
            get { return this.originalSourceType; }
        }

        /// <summary>
        /// The main mode specific method.
        /// Checks if a printer configuration is compatible with the current mode and if not it adjusts the configuration to the requirements of the current mode.
        /// If a modification had to be made to the configuration then the method return true.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        internal bool AdaptConfigurationToMode(PrinterConfiguration configuration)
        {
            bool modified = false;

            // Keeps the source type as it was before adaptation, so callers can still read it
            // through OriginalSourceType after step 1 overwrites it.
            this.originalSourceType = configuration.Header.SourceType;
       
            // 1. check if source type is correctly set
            if (!this.Config.SourceType.ToString().Equals(configuration.Header.SourceType.ToString()))
            {
                configuration.Header.SourceType = this.Config.SourceType;
                modified = true;
            }

            // 2. check if header activities are consistent with ModeConfig
            ObservableCollection<ConfiguredActivity> newActivities = this.Config.GetConfiguredActivities();
            // Order is ignored when comparing. If only the order differs, the header list is kept,
            // and the mode's list replaces it only when the multiset of activity types differs.
            var areEqual = AreConfiguredActivitiesEqual(newActivities, configuration.Header.ConfiguredActivities);
            if (!areEqual)
            {
                configuration.Header.ConfiguredActivities = newActivities;
                modified = true;
            }

            // 3. check if Business Process Definition is specified
            ConfigurableCompositeProcess buSProc = this.Config.GetConfigurableProcess(JobsProcessType.PrinterProcess);
            // Every mode must define the business PrinterProcess. Without it nothing further can
            // be adapted, so the method throws instead of returning.
            if (buSProc == null)
            {
                throw new Exception("Current ModeConfig does not include a (business) PrinterProcess in the list of ConfigurableProcesses. This process is mandatory, please add it!");
            }

            // poulate it
            var modifiedBUSprocDef = PopulatePrinterProcessDef(configuration.BusinessProcess);
            // Combines the result without losing an earlier true: once any step has changed the
            // configuration, modified stays true. For example, true from step 1 combined with
            // false from PopulatePrinterProcessDef still gives true.
            modified = (modified) ? true : modifiedBUSprocDef;  // make sure this becomes true if this has been true before

            // special stuff:
            // due to the WAPP SDK return all  Fixed Settings pages without filter and because Importing.xml was ignored in older versions of the wapp SDK
            // we find in old printer.config files the targetFields for identification activity not set to valid values
            // ModeXML contains mucg more targetFields then the configuration contains
            // if that is the case and activity IndexActConfig is available and targetfields are not specified for RecognizeActConfig we generate them from 
            // given IndexActConfig - workaround to deal with missing configuration sections
            var pDefAccessor = new ProcessDefAccessor(configuration.BusinessProcess);
            // Runs only when the business recognize config has no target fields and an index
            // config exists. This rebuilds the target from the index assignments so an older
            // configuration gets usable recognition fields. The flag set here lets callers tell
            // that this reconstruction happened.
            if (pDefAccessor.RecognizeActConfig != null &&
                pDefAccessor.RecognizeActConfig.Header.Target.Fields.Count == 0 &&
                pDefAccessor.IndexActConfig != null)
            {
                this.ReconstructRecognizeActConfigTargetFromIndexActConfig(pDefAccessor.RecognizeActConfig, pDefAccessor.IndexActConfig);
                this.recognizeActConfigTargetWasReconstructedFromIndexActConfig = true;
                modified = true;
            }

            // The header store target name is filled only while it is still empty. A name the user
            // already set is never overwritten by the store activity target.
            if (pDefAccessor.StoreActConfig != null &&
                pDefAccessor.StoreActConfig.Target != null &&
                string.IsNullOrEmpty(configuration.Header.StoreTargetName))
            {
                var tgt = pDefAccessor.StoreActConfig.Target;
                if (tgt.Item is BasketTarget)
                {
                    configuration.Header.StoreTargetName = ((BasketTarget)tgt.Item).BasketName;
                    modified = true;
                }
                else if (tgt.Item is FileCabinetTarget)
                {
                    configuration.Header.StoreTargetName = ((FileCabinetTarget)tgt.Item).FileCabinetName;
                    modified = true; 
                }
            }


            // remove any configuration from Busines process, which is not mentioned in the ModeConfig.xml
            var pruned = this.RemoveActivitiesAndConfigsNotInMode(configuration, newActivities);
            modified = (pruned) ? true : modified;

            // 4. check if RecognizePrinterProcess exists
            ConfigurableCompositeProcess recProc = this.config.GetConfigurableProcess(JobsProcessType.RecognizePrinterProcess);
            // The recognize bin is created only if the mode lists a RecognizePrinterProcess. When
            // the mode does not list it, an existing bin is left untouched here.
            if (recProc != null)
            {
                // if not existing, create definition in bin
                if (configuration.RecognizeProcess == null)
                {
                    configuration.RecognizeProcess = RecognizePrinterProcessDefFactory.Create();
                    // A new bin takes the configuration header Guid as its PCId, which ties it to
                    // this configuration.
                    configuration.RecognizeProcess.PCId = configuration.Header.Guid;
                    modified = true;
                }
            
                // poulate it
                var modifiedRecProcDef = PopulateRecognizePrinterProcessDef(configuration.RecognizeProcess);
                modified = (modified) ? true : modifiedRecProcDef;  // make sure this becomes true if this has been true before
            }


            // 5. check if SeparatePrinterProcess exists
            ConfigurableCompositeProcess sepProc = this.Config.GetConfigurableProcess(JobsProcessType.SeparatePrinterProcess);
            // The separate bin follows the same rule as the recognize bin: it is created and
            // populated only if the mode lists the process.
            if (sepProc != null)
            {
                // if not existing, create definition in bin
                if (configuration.SeparateProcess == null)
                {
                    configuration.SeparateProcess = SeparatePrinterProcessDefFactory.Create();
                    configuration.SeparateProcess.PCId = configuration.Header.Guid;
                    modified = true;
                }

                // poulate it
                var modifiedSepProcDef = PopulateSeparatePrinterProcessDef(configuration.SeparateProcess);
                modified = (modified) ? true : modifiedSepProcDef;  // make sure this becomes true if this has been true before
            }

            // 6. check and fix PrinterConfiguration for missing licenses
            modified = this.PruneUnlicensedActivityConfigs(configuration) ? true : modified;

            // finally update all ProcessDefReferences to make sure these match the actual ConfiguredProcessDefs
            modified = configuration.UpdateProcessDefReferences() ? true : modified;

            // propagate store target from store activity in veneral configs
            this.PropagateStoreTarget(configuration);

            return modified;
        }

        /// <summary>
        /// Iterates over the activity defs in the printer configuration and compares these with the configured activities
        /// of the ModeConfig. Any configuration of activities not in the ModeConfig is removed from the printer configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="configuredActivitiesOfMode"></param>
        /// <returns></returns>
        private bool RemoveActivitiesAndConfigsNotInMode(PrinterConfiguration configuration, 
                                                         ObservableCollection<ConfiguredActivity> configuredActivitiesOfMode)
        {
            bool removed = false;

            // remove all activity defs of which there exist no corresponding Configured Activity in the ModeConfig
            var activityDefs = configuration.BusinessProcess.Activities.ToArray();  // copy to safely remove during iteration
            for (int i = 0; i < activityDefs.Length; i++)
            {
                var actDef = activityDefs[i];
                // An activity def whose Type string cannot be mapped makes GetProcessType throw,
                // which aborts the whole adaptation.
                if (!configuredActivitiesOfMode.Any(
                     item => (item.Type == GetProcessType(actDef.Type))))
                {
                    configuration.BusinessProcess.Activities.Remove(actDef);
                    removed = true;
                }
            }

            // remove all ProcessConfigs of which there exist no corresponding Configured Activity in the ModeConfig
            var processConfigs = configuration.BusinessProcess.Configs.ToArray();  // copy to safely remove during iteration
            for (int i = 0; i < processConfigs.Length; i++)
            {
                var procConfig = processConfigs[i];
                // Configs are matched by their exact runtime class against the implementation
                // class of each configured activity type. A config of a derived class therefore
                // counts as not in mode and is removed.
                if (!configuredActivitiesOfMode.Any(
                     item => (ProcessDefAccessor.GetProcessConfigImplementationType(item.Type)) == (procConfig.GetType())))
                {
                    configuration.BusinessProcess.Configs.Remove(procConfig);
                    removed = true;
                }
            }

            return removed;
        }

        /// <summary>
        /// Method to check and adapt a printer configuration in relation to necessary licenses for the currently loaded ModeConfig.
        /// If a license for an activity is missing in the BIN file a decision has to be taken how to deal with the config:
        /// 1. If the license is optional then either the config or the activity is pruned (removed)
        /// 2. If the license is necessary the configuration cannot be initially completed and this method will throw an exception.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        private bool PruneUnlicensedActivityConfigs(PrinterConfiguration configuration)
        {
            bool wasModified = false;
            bool isModified;
            var recProcDef = configuration.RecognizeProcess; // local variables for faster code
            var sepProcDef = configuration.SeparateProcess;
            var bSDef = configuration.BusinessProcess;

            // Prune activity configuration of RecognizeProcess
            if (recProcDef != null)
            {
                // The recognize process bin gets an accessor but no license check.
                var recProcDefAccessor = new ProcessDefAccessor(recProcDef);
            }

            // Prune activity configs of SeparateProcess
            if (sepProcDef != null)
            {
                var sepProcDefAccessor = new ProcessDefAccessor(sepProcDef);

                // select and recognition activities
                RecognizeActConfig recConfig = sepProcDefAccessor.RecognizeActConfig;
                if (recConfig != null)
                {
                    var recActivity = this.Config.GetConfigurableActivity(
                        ProcessType.SeparatePrinterProcess,
                        ProcessType.Recognize);
                    // A missing configurable entry or a missing RequiredLicense means the activity
                    // needs no license and stays as it is.
                    if (recActivity != null && 
                        recActivity.RequiredLicense != null &&
                        !this.HaveLicense(recActivity.RequiredLicense.Product))
                    {
                        if (recActivity.RequiredLicense.ActionWhenLicenseMissing == ClearActionType.Prune)
                        {
                            isModified = sepProcDef.PruneActConfigForMissingLicense(recConfig, recActivity.RequiredLicense.Product);
                            wasModified = (isModified) ? true : wasModified;
                        }
                        else
                        {
                            throw new NotSupportedException("ClearActionType." + recActivity.RequiredLicense.ActionWhenLicenseMissing +
                                                            " is not supported by Mode.AdaptConfigurationToMode(). " +
                                                            "Currently only ClearActionType.PruneActivityConfig is supported. " +
                                                            "Please adjust your ModeConfig.xml.");
                        }
                    }
                }

                // separation activity
                SeparateActConfig sepConfig = sepProcDefAccessor.SeparateActConfig;
                if (sepConfig != null)
                {
                    var sepActivity = this.Config.GetConfigurableActivity(
                        ProcessType.SeparatePrinterProcess,
                        ProcessType.Separate);
                    if (sepActivity != null && 
                        sepActivity.RequiredLicense != null &&
                        !this.HaveLicense(sepActivity.RequiredLicense.Product))
                    {
                        if (sepActivity.RequiredLicense.ActionWhenLicenseMissing == ClearActionType.Prune)
                        {
                            isModified = sepProcDef.PruneActConfigForMissingLicense(sepConfig, sepActivity.RequiredLicense.Product);
                            wasModified = (isModified) ? true : wasModified;
                        }
                        else
                        {
                            throw new NotSupportedException("ClearActionType." + sepActivity.RequiredLicense.ActionWhenLicenseMissing +
                                                            " is not supported by Mode.AdaptConfigurationToMode(). " +
                                                            "Currently only ClearActionType.PruneActivityConfig is supported. " +
                                                            "Please adjust your ModeConfig.xml.");
                        }
                    }
                }
            }

            // Prune activity configs of business process
            var pDAcceps = new ProcessDefAccessor(bSDef);
            ProcessConfig actConf;
            ConfigurableActivity confAct;
            ProcessType actActType; 
            // Enumerates the business activities directly, so PruneActConfigForMissingLicense must
            // not add or remove activity defs from this collection during the loop.
            foreach (var actDef in bSDef.Activities)
            {
                actActType = GetProcessType(actDef.Type);
                confAct = this.Config.GetConfigurableActivity(ProcessType.PrinterProcess, actActType);
                // A def whose ConfigId has no matching config yields null and is skipped, so only
                // existing configs are pruned.
                actConf = pDAcceps.GetProcessConfig(actDef.ConfigId, GetProcessType(actDef.Type));
                if (actConf != null &&
                    confAct != null &&
                    confAct.RequiredLicense != null &&
                    !this.HaveLicense(confAct.RequiredLicense.Product))
                {
                    if (confAct.RequiredLicense.ActionWhenLicenseMissing == ClearActionType.Prune)
                    {
                        isModified = bSDef.PruneActConfigForMissingLicense(actConf, confAct.RequiredLicense.Product);
                        wasModified = (isModified) ? true : wasModified;
                    }
                    else
                    {
                        throw new NotSupportedException("ClearActionType." + confAct.RequiredLicense.ActionWhenLicenseMissing +
                                                        " is not supported by Mode.AdaptConfigurationToMode(). " +
                                                        "Currently only ClearActionType.PruneActivityConfig is supported. " +
                                                        "Please adjust your ModeConfig.xml.");
                    }
                }
            }

            return wasModified;
        }

        /// <summary>
        /// Propagate store Target
        /// </summary>
        /// <param name="config"></param>
        private void PropagateStoreTarget(PrinterConfiguration config)
        {
            // Check if business process object is available - should be but not sure in common code
            if (config.BusinessProcess != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(config.BusinessProcess);
                StoreActConfig storeActCfg = accessor.StoreActConfig;

                // check if store activity config with non null target is available
                if (storeActCfg != null && storeActCfg.Target != null)
                {
                    // Store Target is available
                    var recActCfgBUS = accessor.RecognizeActConfig;
                    if (recActCfgBUS != null)
                    {
                        // if target is not configured in RecactConfig create it
                        if (recActCfgBUS.Header.Target == null)
                        {
                            recActCfgBUS.Header.Target = RecognitionTargetFactory.Create();
                        }

                        // propagate default target in Store activity to all general recognition act configs in the different processes (BUS,REC,SEP)
                        // the value will normalle be overwritten at runtime but it's gnerally a good  idea to fill all configurations with valid
                        // default values
                        CopyTarget(storeActCfg.Target.Item, recActCfgBUS.Header.Target);
                    }

                    if (config.RecognizeProcess != null)
                    {
                        var recProcDefAccessor = new ProcessDefAccessor(config.RecognizeProcess);
                        RecognizeActConfig recActCfgREC = recProcDefAccessor.RecognizeActConfig;
                        if (recActCfgREC != null)
                        {
                            if (recActCfgREC.Header.Target == null)
                            {
                                recActCfgREC.Header.Target = RecognitionTargetFactory.Create();
                            }
                            CopyTarget(storeActCfg.Target.Item, recActCfgREC.Header.Target);
                        }
                    }

                    if (config.SeparateProcess != null)
                    {
                        var sepProcDefAccessor = new ProcessDefAccessor(config.SeparateProcess);
                        RecognizeActConfig recActCfgSEP = sepProcDefAccessor.RecognizeActConfig;
                        if (recActCfgSEP != null)
                        {
                            if (recActCfgSEP.Header.Target == null)
                            {
                                recActCfgSEP.Header.Target = RecognitionTargetFactory.Create();
                            }
                            CopyTarget(storeActCfg.Target.Item, recActCfgSEP.Header.Target);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// helping method to copy info from store target to RecognizeActConfig target (general)
        /// </summary>
        /// <param name="fromTarget"></param>
        /// <param name="toTarget"></param>
        private void CopyTarget(RecognitionTargetBase fromTarget, RecognitionTarget toTarget)
        {
            toTarget.FileCabinetGuid = fromTarget.FileCabinetGuid;
            toTarget.FileCabinetName = fromTarget.FileCabinetName;
            toTarget.DialogGuid = fromTarget.DialogGuid;
            toTarget.DialogType = fromTarget.DialogType;
            toTarget.DialogName = fromTarget.DialogName;
        }


        /// <summary>
        /// Makes sure the business process holds one config and one def for every activity the mode
        /// lists under PrinterProcess. Each def's ConfigId is set to its config's Id, and any
        /// inline ActivityDef.Config is cleared so the config exists only in the Configs list.
        /// Existing configs are kept as they are. Returns true if anything was added or changed.
        /// </summary>
        private bool PopulatePrinterProcessDef(PrinterProcessDef proDef)
        {
            bool wasModified = false;

            // Based on the populated Configurable lists fill the business Process definiton file

            if (proDef.Type == null)   // make sure process type is set correctly, default is BusinessProcess, only with RecognzeProcess and SeparateProcess it's different
            {
                proDef.Type = ProcessType.PrinterProcess.ToString();
                wasModified = true;
            }

            // Check + populate BUS
            var processDefAcces = new ProcessDefAccessor(proDef);
            // Read once before the loop, so the RecognizeMetadata case can copy faces from the
            // Recognize config. That includes a config the Recognize case has just created, if
            // Recognize is listed earlier in the mode.
            var recActConfig = processDefAcces.RecognizeActConfig;

            ConfigurableCompositeProcess conProc = this.Config.GetConfigurableProcess(JobsProcessType.PrinterProcess);
            if (conProc != null)
            {
                foreach (var configurableActivity in conProc.ConfigurableActivities)
                {
                    switch (configurableActivity.Type)
                    {
                        case ProcessType.Print:
                        {
                            PrintActConfig actConf = processDefAcces.PrintActConfig;
                            ActivityDef actDef = processDefAcces.PrintActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = PrintActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Print.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }

                            // remove erroneously created ActivityDef.Config
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Sign:
                        {
                            SignActConfig actConf = processDefAcces.SignActConfig;
                            ActivityDef actDef = processDefAcces.SignActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = SignActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Sign.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Email:
                        {
                            EmailActConfig actConf = processDefAcces.EmailActConfig;
                            ActivityDef actDef = processDefAcces.EmailActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = EmailActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Email.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.NotifyUser:
                        {
                            NotifyUserActConfig actConf = processDefAcces.NotifyUserActConfig;
                            ActivityDef actDef = processDefAcces.NotifyUserActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = NotifyUserActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.NotifyUser.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Store:
                        {
                            StoreActConfig actConf = processDefAcces.StoreActConfig;
                            ActivityDef actDef = processDefAcces.StoreActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = StoreActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Store.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Recognize:
                        {
                            var actDef = processDefAcces.RecognizeActivityDef;

                                // Uses the shared recActConfig variable, not a local one. A config
                                // created here is therefore visible to the later RecognizeMetadata
                                // case.
                                if (recActConfig == null)  // add new ActConfig and store with PrinterProcessDef
                                {
                                    recActConfig = RecognizeActConfigFactory.Create();
                                    // A new recognize config starts with an empty FaceSamples list
                                    // instead of null.
                                    recActConfig.Body.FaceSamples = new ObservableCollection<FaceSample>();

                                    proDef.Configs.Add(recActConfig);
                                    wasModified = true;
                                }

                                if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                                {
                                    actDef = ActivityDefFactory.Create();
                                    actDef.Type = ProcessType.Recognize.ToString();
                                    proDef.Activities.Add(actDef);
                                    wasModified = true;
                                }

                                // match Config Ids
                                if (actDef.ConfigId != recActConfig.Id)
                                {
                                    actDef.ConfigId = recActConfig.Id;
                                    wasModified = true;
                                }
                                if (actDef.Config != null)
                                {
                                    actDef.Config = null;
                                    wasModified = true;
                                }
                        }
                            break;

                        case ProcessType.RecognizeMetadata:
                        {
                            RecognizeActConfig actConf = processDefAcces.RecognizeMetadataActConfig;
                            ActivityDef actDef = processDefAcces.RecognizeMetadataActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = RecognizeActConfigFactory.Create();
                                actConf.Body.FaceSamples = new ObservableCollection<FaceSample>();
                                actConf.Body.FaceLayouts = new ObservableCollection<FaceLayout>();

                                // copy physically configured faces which will not be virtualized in Mode
                                // from RecognizeActConfig to RecognizeMetadataActConfig
                                var oldConfig = recActConfig;
                                if (oldConfig != null && oldConfig.Body.FaceLayouts != null)
                                {
                                    foreach (var faceLayout in oldConfig.Body.FaceLayouts)
                                    {
                                        if (!faceLayout.IsVirtual)
                                        {
                                            actConf.Body.FaceLayouts.Add(FaceLayoutFactory.Create());
                                        }
                                    }
                                }


                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                                if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                                {
                                    actDef = ActivityDefFactory.Create();
                                    actDef.Type = ProcessType.RecognizeMetadata.ToString();
                                    proDef.Activities.Add(actDef);
                                    wasModified = true;
                                }

                                // match Config Ids
                                if (actDef.ConfigId != actConf.Id)
                                {
                                    actDef.ConfigId = actConf.Id;
                                    wasModified = true;
                                }
                                if (actDef.Config != null)
                                {
                                    actDef.Config = null;
                                    wasModified = true;
                                }

                        }
                            break;

                        case ProcessType.Index:
                        {
                            IndexActConfig actConf = processDefAcces.IndexActConfig;
                            ActivityDef actDef = processDefAcces.IndexActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = IndexActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Index.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.AddOverlay:
                        {
                            AddOverlayActConfig actConf = processDefAcces.AddOverlayActConfig;
                            ActivityDef actDef = processDefAcces.AddOverlayActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = AddOverlayActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.AddOverlay.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.StartIntellix:
                        {
                            StartIntellixActConfig actConf = processDefAcces.StartIntellixActConfig;
                            ActivityDef actDef = processDefAcces.StartIntellixActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = StartIntellixActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.StartIntellix.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Convert:
                        {
                            ConvertActConfig actConf = processDefAcces.ConvertActConfig;
                            ActivityDef actDef = processDefAcces.ConvertActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = ConvertActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Convert.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.Improve:
                        {
                            ImproveActConfig actConf = processDefAcces.ImproveActConfig;
                            ActivityDef actDef = processDefAcces.ImproveActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = ImproveActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.Improve.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.ExternalIndex:
                        {
                            ExternalIndexActConfig actConf = processDefAcces.ExternalIndexActConfig;
                            ActivityDef actDef = processDefAcces.ExternalIndexActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = ExternalIndexActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.ExternalIndex.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                        case ProcessType.PluginIndex:
                        {
                            PluginIndexActConfig actConf = processDefAcces.PluginIndexActConfig;
                            ActivityDef actDef = processDefAcces.PluginIndexActivityDef;

                            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
                            {
                                actConf = PluginIndexActConfigFactory.Create();
                                proDef.Configs.Add(actConf);
                                wasModified = true;
                            }

                            if (actDef == null) // add new ActDef and store ModeConfigBUSPrint
                            {
                                actDef = ActivityDefFactory.Create();
                                actDef.Type = ProcessType.PluginIndex.ToString();
                                proDef.Activities.Add(actDef);
                                wasModified = true;
                            }

                            // match Config Ids
                            if (actDef.ConfigId != actConf.Id)
                            {
                                actDef.ConfigId = actConf.Id;
                                wasModified = true;
                            }
                            if (actDef.Config != null)
                            {
                                actDef.Config = null;
                                wasModified = true;
                            }
                        }
                            break;
                    }
                }
            }

            return wasModified;
        }

        /// <summary>
        /// Makes sure the recognize bin has its mandatory SelectProcess activity, plus Recognize
        /// and Import if the mode lists them. It also records the import whitelist doc types in
        /// currentImportDocTypes. Throws if the mode has no SelectProcess activity.
        /// </summary>
        private bool PopulateRecognizePrinterProcessDef(RecognizePrinterProcessDef recDef)
        {
            bool wasModified = false;

            // Based on the populated Configurable lists fill the Separate Process definiton file

            if (recDef.Type == null)   // make sure process type is set correctly, default is BusinessProcess, only with RecognzeProcess and 
                                        // SeparateProcess it's different
            {
                recDef.Type = ProcessType.RecognizePrinterProcess.ToString();
                wasModified = true;
            }

            var processDefAcces = new ProcessDefAccessor(recDef);

            ConfigurableActivity confAct = this.Config.GetConfigurableActivity(
                ProcessType.RecognizePrinterProcess,
                ProcessType.SelectProcess);
            if (confAct == null)
            {
                throw new Exception("Invalid ModeConfig. The RecognizePrinterProcess must include a SelectProcess activity.");
            }

            var actConf = processDefAcces.SelectProcessActConfig;
            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
            {
                actConf = SelectProcessActConfigFactory.Create();
                recDef.Configs.Add(actConf);
                wasModified = true;
            }

            // The recognize bin keeps its activities in named properties, not in an Activities
            // list, so only the property is set here.
            if (recDef.SelectProcessActivity == null) // add new ActDef and store ModeConfigBUSPrint
            {
                recDef.SelectProcessActivity = ActivityDefFactory.Create();
                recDef.SelectProcessActivity.Type = ProcessType.SelectProcess.ToString();
                wasModified = true;
            }

            // match Config Ids
            if (recDef.SelectProcessActivity.ConfigId != actConf.Id)
            {
                recDef.SelectProcessActivity.ConfigId = actConf.Id;
                wasModified = true;
            }

            // Recognize Activity
            confAct = this.Config.GetConfigurableActivity(ProcessType.RecognizePrinterProcess, ProcessType.Recognize);
            if (confAct != null)
            {
                var recActConf = processDefAcces.RecognizeActConfig;
                if (recActConf == null)  // add new ActConfig and store with PrinterProcessDef
                {
                    recActConf = RecognizeActConfigFactory.Create();
                    recDef.Configs.Add(recActConf);
                    wasModified = true;
                }
                if (recDef.RecognizeActivity == null) // add new ActDef and store ModeConfigBUSPrint
                {
                    recDef.RecognizeActivity = new ActivityDef();
                    recDef.RecognizeActivity.Type = ProcessType.Recognize.ToString();
                    wasModified = true;
                }

                // match Config Ids
                if (recDef.RecognizeActivity.ConfigId != recActConf.Id)
                {
                    recDef.RecognizeActivity.ConfigId = recActConf.Id;
                    wasModified = true;
                }
            }

            // Import Activity
            confAct = this.Config.GetConfigurableActivity(ProcessType.RecognizePrinterProcess, ProcessType.Import);
            if (confAct != null)
            {
                // set act config
                ImportActConfig importActConfig = processDefAcces.ImportActConfig;
                if (importActConfig == null)  // add new ActConfig and store with PrinterProcessDef
                {
                    importActConfig = ImportActConfigFactory.Create();
                    recDef.Configs.Add(importActConfig);
                    wasModified = true;
                }
                else
                {
                    // make sure all sections and list are not null
                    if (importActConfig.Filter == null)
                    {
                        importActConfig.Filter = new ImportFilter();
                        wasModified = true;
                    }
                    if (importActConfig.Filter.WhiteList == null)
                    {
                        importActConfig.Filter.WhiteList = new FileTypes();
                        wasModified = true;
                    }
                    if (importActConfig.Filter.WhiteList.DocTypes == null)
                    {
                        importActConfig.Filter.WhiteList.DocTypes = new ObservableCollection<string>();
                        wasModified = true;
                    }
                    // An empty whitelist would admit no documents, so "Pdf" is added when the list
                    // has no entries.
                    if (importActConfig.Filter.WhiteList.DocTypes.Count == 0) // at least new document type must be contained if whitelist
                    {
                        importActConfig.Filter.WhiteList.DocTypes.Add("Pdf");
                        wasModified = true;
                    }
                }

                // set activity def
                if (recDef.ImportActivity == null) // add new ActDef and store ModeConfigBUSPrint
                {
                    recDef.ImportActivity = new ActivityDef();
                    recDef.ImportActivity.Type = ProcessType.Import.ToString();
                    wasModified = true;
                }

                // match Config Ids
                if (recDef.ImportActivity.ConfigId != importActConfig.Id)
                {
                    recDef.ImportActivity.ConfigId = importActConfig.Id;
                    wasModified = true;
                }

                // special handling of doc types
                this.currentImportDocTypes = new List<string>(importActConfig.Filter.WhiteList.DocTypes);  // remember doc types with whitelist
            }
            else
            {
                // Null, not an empty list, marks a mode without an import activity. Readers of
                // CurrentImportDocTypes must handle null.
                this.currentImportDocTypes = null;
            }

            return wasModified;
        }

        /// <summary>
        /// Does the same as PopulateRecognizePrinterProcessDef for the separate bin: Separate is
        /// mandatory and makes it throw when missing, Recognize is added only if the mode lists it.
        /// </summary>
        private bool PopulateSeparatePrinterProcessDef(SeparatePrinterProcessDef sepDef)
        {
            bool wasModified = false;

            // Based on the populated Configurable lists fill the Separate Process definiton file

            if (sepDef.Type == null)   // make sure process type is set correctly, default is BusinessProcess, only with RecognzeProcess and 
                                        // SeparateProcess it's different
            {
                sepDef.Type = ProcessType.SeparatePrinterProcess.ToString();
                wasModified = true;
            }

            var processDefAcces = new ProcessDefAccessor(sepDef);

            ConfigurableActivity confAct = this.Config.GetConfigurableActivity(
                ProcessType.SeparatePrinterProcess,
                ProcessType.Separate);
            if (confAct == null)
            {
                throw new Exception("Invalid ModeConfig. The SeparatePrinterProcess must include a Separate activity.");
            }

            var actConf = processDefAcces.SeparateActConfig;
            if (actConf == null)  // add new ActConfig and store with PrinterProcessDef
            {
                actConf = SeparateActConfigFactory.Create();
                sepDef.Configs.Add(actConf);
                wasModified = true;
            }

            if (sepDef.SeparateActivity == null) // add new ActDef and store ModeConfigBUSPrint
            {
                sepDef.SeparateActivity = ActivityDefFactory.Create();
                sepDef.SeparateActivity.Type = ProcessType.Separate.ToString();
                wasModified = true;
            }

            // match Config Ids
            if (sepDef.SeparateActivity.ConfigId != actConf.Id)
            {
                sepDef.SeparateActivity.ConfigId = actConf.Id;
                wasModified = true;
            }

            // Recognize Activity
            confAct = this.Config.GetConfigurableActivity(ProcessType.SeparatePrinterProcess, ProcessType.Recognize);
            if (confAct != null)
            {
                var recActConf = processDefAcces.RecognizeActConfig;
                if (recActConf == null)  // add new ActConfig and store with PrinterProcessDef
                {
                    recActConf = RecognizeActConfigFactory.Create();
                    sepDef.Configs.Add(recActConf);
                    wasModified = true;
                }
                if (sepDef.RecognizeActivity == null) // add new ActDef and store ModeConfigBUSPrint
                {
                    sepDef.RecognizeActivity = new ActivityDef();
                    sepDef.RecognizeActivity.Type = ProcessType.Recognize.ToString();
                    wasModified = true;
                }

                // match Config Ids
                if (sepDef.RecognizeActivity.ConfigId != recActConf.Id)
                {
                    sepDef.RecognizeActivity.ConfigId = recActConf.Id;
                    wasModified = true;
                }
            }

            return wasModified;
        }

        #endregion

        #region methods for activation and deactivatiopn of the UI according to the current ModeConfig

        /// <summary>
        /// This method takes a specified printer configuration and adapts its ui-ish attributes (enabled / disabled of activities as well
        /// as the ConfigurableActivity.Configured flag) to the configuration (ModeConfig) of the current mode.
        /// It also checks which activites have been pruned (i.e. have been "configured" in the printer configuration but will be removed when 
        /// the current ModeConfig is applied). It checks the ClearWhenSaved flag of this current mode and register these activities to be cleared (pruned)
        /// before saving the configuration. This will happen if the new mode (represented by ModeConfig) requires the activity to be pruned.
        /// In addition the caller can specify a list of document types which will be considered while checking the ModeConfig.
        /// The method returns a list of tuples for all activities which have been pruned and two list of tuples of activities which have been
        /// newly enabled or which have been reset to the state before a mode change has happened (i.e. they were configured before but due to selection of a 
        /// another import document type they had been cleared.
        /// </summary>
        /// <param name="printerConfiguration"></param>
        /// <param name="docTypes"></param>
        /// <param name="configuredActivitiesToBeCleared"></param>
        /// <param name="enabledActivities"></param>
        public void AdaptConfigurationToImportDocTypes(PrinterConfiguration printerConfiguration, List<string> docTypes,
        out List<Tuple<string, string>> configuredActivitiesToBeCleared, out List<Tuple<string, string>> enabledActivities)
        {
            // remember new doc types for further on
            this.currentImportDocTypes = docTypes;
            
            configuredActivitiesToBeCleared = new List<Tuple<string, string>>();
            enabledActivities = new List<Tuple<string, string>>();

            Tuple<string, string> dataToCollect;
            foreach (var process in this.config.ConfigurableProcesses)
            {
                foreach (var actConfig in process.ConfigurableActivities)
                {
                    bool clearWhenSaved;
                    bool wasEnabled;

                    // proxy method
                    EnableOrDisableActivity(printerConfiguration, process.Type, actConfig, docTypes, out clearWhenSaved, out wasEnabled);

                    if (clearWhenSaved)
                    {
                        dataToCollect = new Tuple<string, string>(process.Type.ToString(), actConfig.Type.ToString());
                        // Tuple compares its items by value, so the same process and activity
                        // names are recorded only once.
                        if (!configuredActivitiesToBeCleared.Contains(dataToCollect))
                        {
                            configuredActivitiesToBeCleared.Add(dataToCollect);
                        }
                    }

                    if (wasEnabled)
                    {
                        dataToCollect = new Tuple<string, string>(process.Type.ToString(), actConfig.Type.ToString());
                        if (!enabledActivities.Contains(dataToCollect))
                        {
                            enabledActivities.Add(dataToCollect);
                        }
                    }
                }
            }


            // second stage: activities as presented by the core, now trigger processes
            foreach (var process in this.config.ConfigurableProcesses)
            {
                EnableOrDisableProcess(printerConfiguration, process, docTypes);
            }
        }

        /// <summary>
        /// Change enabled / disabled state of an activity according to the specified configuration and the set of document types
        /// </summary>
        /// <param name="printerCfg"></param>
        /// <param name="parentProcessType"></param>
        /// <param name="activity"></param>
        /// <param name="docTypes"></param>
        /// <param name="isConfiguredAndWillBeCleared"></param>
        /// <param name="wasEnabled"></param>
        private void EnableOrDisableActivity(PrinterConfiguration printerCfg, ProcessType parentProcessType, ConfigurableActivity activity,
                                             List<string> docTypes, out bool isConfiguredAndWillBeCleared, out bool wasEnabled)
        {
            isConfiguredAndWillBeCleared = false;
            wasEnabled = false;

            // check basic inputs
            ProcessDef parentProcessDef = null;
            switch (parentProcessType)
            {
                case ProcessType.PrinterProcess:
                    parentProcessDef = printerCfg.BusinessProcess;
                    break;
                case ProcessType.RecognizePrinterProcess:
                    parentProcessDef = printerCfg.RecognizeProcess;
                    break;
                case ProcessType.SeparatePrinterProcess:
                    parentProcessDef = printerCfg.SeparateProcess;
                    break;
            }
            // A mode that lists activities for a process the configuration lacks is a caller
            // error, so this throws instead of skipping the process.
            if (parentProcessDef == null)
            {
                throw new ArgumentException("Mode.EnableOrDisableActivity() cannot be called with a PrinterConfiguration that does not contain the specified process of type " + parentProcessType);
            }

            // figure out how to set activities and options
            ProcessDisabling disabling = GetProcessDisabling(activity, docTypes);
            JobsProcessType processType = GetProcessType(parentProcessType.ToString());
            JobsProcessType actType = GetProcessType(activity.Type.ToString());
            ProcessDefAccessor accessor = this.GetProcessDefAccessor(parentProcessType, printerCfg);
            if (accessor != null)
            {
                var actDef = accessor.GetActivityDef(actType);
                if (actDef != null)
                {
                    var actConfig = accessor.GetProcessConfig(actDef.ConfigId, actType);

                    if (actConfig != null)
                    {
                        // check if activity needs to be made enabled or if any options have to be set
                        if (disabling == null || disabling.DisableType == ProcessDisableType.Enable)
                        {
                            bool isConfigured = accessor.ProcessDef.IsConfigured(actConfig); // is the config null, empty or populated

                            // check if disabled but has configuration which could be enabled
                            if (!actDef.Enabled)
                            {
                                if (isConfigured)
                                {
                                    Transformer.EnableActivity(printerCfg, processType, actType, true);
                                    wasEnabled = true;
                                }
                            }

                            // check if activity config is about to be cleared when saved and if this case can be retained
                            bool cfgWillberemovedWhenSaved = this.WillActivityBeClearedOnSave(parentProcessDef, actType);
                            if (cfgWillberemovedWhenSaved)
                            {
                                RemoveActivityToBeCleared(parentProcessDef, actType);
                                if (isConfigured)
                                {
                                    wasEnabled = true;
                                }
                            }
                        }
                        else if (disabling.DisableType == ProcessDisableType.Disable)
                        {
                            Transformer.EnableActivity(printerCfg, processType, actType, false);
                        }

                        // Anyway, if new settings in mode config require that this activite has to be cleared when saved
                        // the memorize corresponding data in data structure Mode.enabledActivitiesToBeCleared,
                        // which is cleared at CompleteConfiguration() and investigated at SaveConfigutation() of PrinterConfigurator.
                        // A separate mechanism is required to support running (not just a single config) configuration as in the old
                        // Printer Configurator and to make sure, that disabled configurations or configurations, which are pruned in the 
                        // current mode but not in the next mode, remain in the state of the configuration.
                        if (disabling != null && 
                            disabling.ClearWhenSaved && 
                            actConfig.CanPrune(accessor.ProcessDef))
                        {
                            isConfiguredAndWillBeCleared = true;
                            
                            // Prevents a second entry for the same process and activity type.
                            // AddActivityToBeClearedOnSave checks this as well.
                            if (!this.WillActivityBeClearedOnSave(parentProcessDef, actType))
                            {
                                // conditional updating of the list of activityconfigs to be pruned on save
                                AddActivityToBeClearedOnSave(accessor.ProcessDef, actConfig);
                            }
                        }
                    }

                }
                else
                {
                    // The mode lists this activity but the process holds no def for it. This
                    // normally cannot happen after AdaptConfigurationToMode has populated the
                    // bins.
                    throw new Exception(String.Format("Data inconsistency. Activity of type '{0}' was not found in process of type '{1}' although it is specified in the ModeConfig.", activity.Type, parentProcessType)); 
                }
            }
        }

        /// <summary>
        /// Only the separate process reacts to doc types. It is enabled only if it is configured
        /// and no disabling applies, and it is disabled for any other disable type. Other process
        /// types are ignored.
        /// </summary>
        private void EnableOrDisableProcess(PrinterConfiguration printerCfg, ConfigurableCompositeProcess process, List<string> currentImportDocTypes)
        {
            if (process.Type == ProcessType.SeparatePrinterProcess)
            {
                ProcessDisableType disableType = this.GetProcessDisableType(process, currentImportDocTypes);
                if (printerCfg.SeparateProcess != null)
                {
                    if (disableType == ProcessDisableType.Enable)
                    {
                        if (printerCfg.SeparateProcess.IsConfigured())
                        {
                            printerCfg.EnableSeparateProcess();
                        }
                    }
                    else
                    {
                        printerCfg.DisableSeparateProcess();
                    }
                }
            }
        }

        public bool IsActivityReflectedInHeaderActivities(ProcessType parentProcessType, ProcessType activityType)
        {
            JobsProcessType parentType = GetProcessType(parentProcessType.ToString());
            JobsProcessType actType = GetProcessType(activityType.ToString());
            return Transformer.IsActivityReflectedInHeaderActivities(parentType, actType);
        }

        /// <summary>
        /// Returns null for a process type that is not listed, or when that bin is missing from the
        /// configuration.
        /// </summary>
        private ProcessDefAccessor GetProcessDefAccessor(ProcessType type, PrinterConfiguration configuration)
        {
            ProcessDefAccessor accessor = null;

            if (type == ProcessType.RecognizePrinterProcess && configuration.RecognizeProcess != null)
            {
                accessor = new ProcessDefAccessor(configuration.RecognizeProcess);
            }
            else if (type == ProcessType.SeparatePrinterProcess && configuration.SeparateProcess != null)
            {
                accessor = new ProcessDefAccessor(configuration.SeparateProcess);
            }
            else if (type == ProcessType.PrinterProcess && configuration.BusinessProcess != null)
            {
                accessor = new ProcessDefAccessor(configuration.BusinessProcess);
            }

            return accessor;
        }

        /// <summary>
        /// Maps an activity or process type name to the jobs-library ProcessType. Names the
        /// explicit chain does not list still resolve through Enum.IsDefined and Enum.Parse, with
        /// case kept exact. A null or unknown name throws ArgumentException, so every caller must
        /// pass a name that exists in that enum.
        /// </summary>
        private JobsProcessType GetProcessType(string typeString)
        {
            JobsProcessType type = JobsProcessType.PrinterProcess; // default return type

            if (typeString == JobsProcessType.PrinterProcess.ToString())
            {
                type = JobsProcessType.PrinterProcess;
            }
            else if (typeString == JobsProcessType.Index.ToString())
            {
                type = JobsProcessType.Index;
            }
            else if (typeString == JobsProcessType.Print.ToString())
            {
                type = JobsProcessType.Print;
            }
            else if (typeString == JobsProcessType.Sign.ToString())
            {
                type = JobsProcessType.Sign;
            }
            else if (typeString == JobsProcessType.Recognize.ToString())
            {
                type = JobsProcessType.Recognize;
            }
            else if (typeString == JobsProcessType.RecognizeMetadata.ToString())
            {
                type = JobsProcessType.RecognizeMetadata;
            }
            else if (typeString == JobsProcessType.Store.ToString())
            {
                type = JobsProcessType.Store;
            }
            else if (typeString == JobsProcessType.Email.ToString())
            {
                type = JobsProcessType.Email;
            }
            else if (typeString == JobsProcessType.NotifyUser.ToString())
            {
                type = JobsProcessType.NotifyUser;
            }
            else if (typeString == JobsProcessType.AddOverlay.ToString())
            {
                type = JobsProcessType.AddOverlay;
            }
            else if (typeString == JobsProcessType.StartIntellix.ToString())
            {
                type = JobsProcessType.StartIntellix;
            }
            else if (typeString == JobsProcessType.Convert.ToString())
            {
                type = JobsProcessType.Convert;
            }
            else if (typeString == JobsProcessType.Improve.ToString())
            {
                type = JobsProcessType.Improve;
            }
            else if (typeString == JobsProcessType.ExternalIndex.ToString())
            {
                type = JobsProcessType.ExternalIndex;
            }
            else if (typeString == JobsProcessType.SelectProcess.ToString())
            {
                type = JobsProcessType.SelectProcess;
            }
            else if (typeString == JobsProcessType.RecognizePrinterProcess.ToString())
            {
                type = JobsProcessType.RecognizePrinterProcess;
            }
            else if (typeString == JobsProcessType.SeparatePrinterProcess.ToString())
            {
                type = JobsProcessType.SeparatePrinterProcess;
            }
            else if (typeString == JobsProcessType.Overlay.ToString())
            {
                type = JobsProcessType.Overlay;
            }
            else if (typeString == JobsProcessType.Import.ToString())
            {
                type = JobsProcessType.Import;
            }
            else if (typeString == JobsProcessType.Separate.ToString())
            {
                type = JobsProcessType.Separate;
            }
            else if (typeString == JobsProcessType.PluginIndex.ToString())
            {
                type = JobsProcessType.PluginIndex;
            }
            else if (typeString != null && Enum.IsDefined(typeof(JobsProcessType), typeString))
            {
                type = (JobsProcessType)Enum.Parse(typeof(JobsProcessType), typeString, false);
            }
            else
            {
                throw new ArgumentException("GetProcessType() cannot map the string '" + typeString + "' to a RalviVik.Jobs.Config.ProcessType. You may have to extend this method for this type of process/activity!");
            }

            return type;
        }

        #endregion

        /// <summary>
        /// Method to signal to a mode instance that the system is about to save the current configuration.
        /// Hence all activities and act configs which are necessary for the currently loaded ModeConfig can be clered
        /// </summary>
        /// <param name="mainViewModel"></param>
        public void PerformBeforeSaveOperations(MainViewModel mainViewModel)
        {
            var printerConfig = mainViewModel.CurrentConfiguration.Model;

            PerformBeforeSaveOperations(mainViewModel, printerConfig);

        }

        /// <summary>
        /// Method to signal to a mode instance that the system is about to save the current configuration.
        /// Hence all activities and act configs which are necessary for the currently loaded ModeConfig can be cleared.
        ///
        /// Here the respective methods are being called of the different configuration tabs with .Contains(object x) and handed over the configuration object
        /// </summary>
        /// <param name="mainViewModel"></param>
        /// <param name="printerCfg"></param>
        public void PerformBeforeSaveOperations(MainViewModel mainViewModel, PrinterConfiguration printerCfg)
        {
            // Collects all tuples whose activity configs have been pruned.
            var activityConfigsSuccessfullyPruned = new List<Tuple<ProcessDef, ProcessConfig>>();

            // retrieve necessary accessors
            ProcessDefAccessor recProcAccessor = new ProcessDefAccessor(printerCfg.RecognizeProcess);
            ProcessDefAccessor sepProcAccessor = new ProcessDefAccessor(printerCfg.SeparateProcess);
            ProcessDefAccessor busProcAccessor = new ProcessDefAccessor(printerCfg.BusinessProcess);

            foreach (var tuple in this.activityConfigsToClearOnSave)
            {
                if (tuple.Item2 is RecognizeActConfig)
                {
                    // which kind of recognize config is it? RecognizeActConfig or RecognizeMetadataActConfig? responsible  vm instance?:

                    if (tuple.Item1 is PrinterProcessDef)
                    {
                        bool isRecognizeMetadataConfig = false;

                        // check if act config belongs to recognize activity or metadatat activity
                        if (busProcAccessor.RecognizeMetadataActConfig != null &&
                            busProcAccessor.RecognizeMetadataActConfig.Id == tuple.Item2.Id)
                        {
                            isRecognizeMetadataConfig = true;
                        }

                        // prune correct RecognizeActConfig depending on type
                        if (isRecognizeMetadataConfig)
                        {
                            var xmlGenVM = mainViewModel.Locator.XmlGeneration;
                            if (xmlGenVM != null)
                            {
                                xmlGenVM.PruneRecognizeActConfig();
                            }
                        }
                        else
                        {
                            var indexVM = mainViewModel.Locator.Indexing;
                            if (indexVM != null)
                            {
                                indexVM.PruneRecognizeActConfig();
                            }
                        }
                    }
                    else if (tuple.Item1 is RecognizePrinterProcessDef)
                    {
                        var idVM = mainViewModel.Locator.Identification;
                        if (idVM != null)
                        {
                            idVM.PruneRecognizeActConfig();
                        }
                    }
                    else if (tuple.Item1 is SeparatePrinterProcessDef)
                    {
                        var sepVM = mainViewModel.Locator.Separation;
                        if (sepVM != null)
                        {
                            sepVM.PruneRecognizeActConfig();
                        }
                    }
                }
                else if (tuple.Item2 is AddOverlayActConfig)
                {
                    // this should never happen if the ModeConfig.xml is correct. But if overlay activity is disallowed by Modeconfig
                    // it could nevertheless be the case. Hence, we just remove all overlay nodes from all overlay configurations
                    if (tuple.Item1 is PrinterProcessDef)
                    {
                        var overlayVM = mainViewModel.Locator.Overlay;
                        if (overlayVM != null)
                        {
                            overlayVM.PruneOverlayNodes();
                        }
                    }
                }
                else if (tuple.Item2 is SeparateActConfig)
                {
                    if (tuple.Item1 is SeparatePrinterProcessDef)
                    {
                        var sepVM = mainViewModel.Locator.Separation;
                        if (sepVM != null)
                        {
                            sepVM.PruneRecognizeActConfig();
                        }
                    }
                }

                //---------------------------------
                // PRUNING THE CONFIG ITSELF
                //---------------------------------

                // general method
                tuple.Item2.Prune(tuple.Item1);

                // finally, remember activity config tuples which were successfully and physically pruned
                activityConfigsSuccessfullyPruned.Add(tuple);
            }

            // perform final cleanup: remove all tuples for configs which have been succesfully pruned,
            // all tuples, which couldnt' be pruned now at this stage  can easily picked up in the next saveConfiguration() cycle
            foreach (var tuple in activityConfigsSuccessfullyPruned)
            {
                this.activityConfigsToClearOnSave.Remove(tuple);
            }

            // on save or at least update the begin single activity tabs: make sure that select process act config is configured
            if (recProcAccessor.SelectProcessActConfig != null &&
                recProcAccessor.SelectProcessActConfig.SelectedProcess == null)
            {
                recProcAccessor.SelectProcessActConfig.SelectedProcess = ProcessDefReferenceFactory.Create();

                // no further explicit actions required, business process is bound to tab control in which this attribute is located                
            }


            // Before a Mode is being applied (saved) for a certain configuration, certain special actions could be necessary
            // this is being done within a method in the respective VM (depending on the specific tab)

            // Separation
            var separationVM = mainViewModel.Locator.Separation;
            if (separationVM != null)
            {
                separationVM.PerformBeforeSaveOperations();
            }

            // Enhanced XML
            var enhancedXMLVM = mainViewModel.Locator.XmlGeneration;
            if (enhancedXMLVM != null)
            {
                enhancedXMLVM.PerformBeforeSaveOperations();
            }

            // Finally
            // Make sure that enabled/disabled-states of process defintitions and header activities match 
            // the states of the corresponding activity configurations. 
            Transformer.SyncEnabledWithConfiguredStates(printerCfg, this);
            
            // make sure that all process definition references are in synch with the process definition bins
            // a configuration could have been read fresh from file in which only a single bin has been loaded.
            // It is not necessariliy known that any other bins exist to which the first or second processdef refer to .
            // Also, if a tab of the political indexer has been visited once but not the others, nevertheless, the refereces are
            // required. Hence: make these ready for save
            printerCfg.UpdateProcessDefReferences();

            // notify listeners that the configuration is about to be saved
            Messenger.Default.Send<object>(null, MessageToken.BeforeSaveConfiguration);
        }
    }
}
