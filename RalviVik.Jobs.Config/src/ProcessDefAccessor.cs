/*
 * Sorts a process definition once, in the constructor, into a composite view and at most one of
 * three printer views, then answers all later questions through those cached casts. Activity
 * getters either read a dedicated property of a recognize or separate printer definition or search
 * a plain printer definition's Activities by type name. Each typed config getter takes the found
 * activity's ConfigId and passes it to GetProcessConfig, which searches only the composite view's
 * Configs and requires the exact class mapped from the process type. A config is therefore
 * reachable only when the wrapped object is a printer kind, so that its activity is found, and
 * also a CompositeProcessDef, so that its config is found. AddNewConfig and RemoveConfig change
 * the wrapped plain printer definition's own collections. Static helpers convert between a
 * ProcessType, its enum name and a config class, and pick a definition out of a
 * PrinterConfiguration by parent type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config
{
    /// <summary>
    /// Wraps a ProcessDef and gives typed access to its activities and their configs, whatever kind
    /// of printer process definition it is.
    /// </summary>
    public class ProcessDefAccessor
    {
        // core
        private ProcessDef _processDef;
        /// <summary>
        /// Non-null only when the definition is a CompositeProcessDef. GetProcessConfig and
        /// PrinterProcessConfig search its Configs, so every typed config getter returns null when
        /// this is null.
        /// </summary>
        private CompositeProcessDef _compProcessDef;

        // classified groups of printer configurations
        private PrinterProcessDef _printerProcessDef;
        private RecognizePrinterProcessDef _recPrinterProcessDef;
        private SeparatePrinterProcessDef _sepPrinterProcessDef;

        /// <summary>
        /// There is no null check. A null processDef fails every is test and leaves all views null,
        /// so the activity and config getters return null, AddNewConfig does nothing and
        /// RemoveConfig returns false.
        /// </summary>
        public ProcessDefAccessor(ProcessDef processDef)
        {
            this._processDef = processDef;
            // A definition may be composite and a printer kind at once, so this check stands apart
            // from the chain below.
            if (processDef is CompositeProcessDef)
            {
                this._compProcessDef = processDef as CompositeProcessDef;
            }
            // RecognizePrinterProcessDef is tested before PrinterProcessDef so that a subclass, if
            // it is one, is not caught by the broader branch; at most one printer field is set.
            if (processDef is RecognizePrinterProcessDef)
            {
                this._recPrinterProcessDef = processDef as RecognizePrinterProcessDef;
            }
            else if (processDef is PrinterProcessDef)
            {
                this._printerProcessDef = processDef as PrinterProcessDef;
            }
            else if (processDef is SeparatePrinterProcessDef)
            {
                this._sepPrinterProcessDef = processDef as SeparatePrinterProcessDef;
            }
        }

        /// <summary>
        /// Returns the wrapped object itself, so changes made by AddNewConfig and RemoveConfig show
        /// through it.
        /// </summary>
        public ProcessDef ProcessDef
        {
            get { return _processDef; }
        }

        /// <summary>
        /// Only acts on a plain printer definition; for any other kind the call does nothing and
        /// the config is not added.
        /// </summary>
        public void AddNewConfig<T>(T config, ProcessType cfgType) where T : ProcessConfig
        {
            // The type parameter only limits config to ProcessConfig, and cfgType is not checked
            // against config's class. The typed getters later find this config only if its exact
            // class is GetProcessConfigImplementationType(cfgType) and the definition is also
            // composite.
            if (_printerProcessDef == null) { return; }

            // The config is added first and without condition; nothing here removes an earlier
            // config that has the same Id.
            _printerProcessDef.Configs.Add(config);

            // Activities are matched by the enum name as a string, so an activity type must read
            // exactly as ProcessType.ToString().
            var actdef = _printerProcessDef.Activities.Where(a => a.Type.Equals(cfgType.ToString())).FirstOrDefault();
            // Only the first activity of that type is reused, the same one that
            // GetFirstActivityDefOfType and the typed getters return.
            if (actdef == null)
            {
                // no activity of that type exists yet, we have to add new one
                actdef = new ActivityDef();
                // A newly made activity starts disabled, and linking it to a config below does not
                // enable it.
                actdef.Enabled = false;
                actdef.Type = cfgType.ToString();

                _printerProcessDef.Activities.Add(actdef);
            }

            // If an activity of this type already existed it is now pointed at the new config, and
            // the config it used before stays in Configs.
            actdef.ConfigId = config.Id;
        }

        /// <summary>
        /// Returns true only when both the config and its activity were removed; one may be gone
        /// while the result is false.
        /// </summary>
        public bool RemoveConfig(ProcessConfig config)
        {
            // Only a plain printer definition is edited; for every other kind the call returns
            // false and changes nothing.
            if (_printerProcessDef == null) { return false; }

            bool removedConfig = false;
            bool removedActivity = false;

            // The config is matched by Id alone, not by reference or class, and only the first
            // match is removed.
            var cfg = _printerProcessDef.Configs.Where(p => p.Id == config.Id).FirstOrDefault();
            if (cfg != null)
            {
                removedConfig = _printerProcessDef.Configs.Remove(cfg);
            }

            // The activity is found by its ConfigId, not by its type, so it is removed even when
            // the config itself was not found in Configs. Only the first activity that points at
            // that Id is removed.
            var act = _printerProcessDef.Activities.Where(a => a.ConfigId == config.Id).FirstOrDefault();
            if (act != null)
            {
                removedActivity = _printerProcessDef.Activities.Remove(act);
            }

            // Example: a config that is found but has no linked activity gives removedConfig true
            // and removedActivity false, so the result is false even though Configs changed. If
            // neither is found, the result is also false.
            if (removedConfig) { return removedActivity; }
            return false;
        }

        /// <summary>
        /// Returns the first match in list order, or null; later activities of the same type are
        /// never seen.
        /// </summary>
        private ActivityDef GetFirstActivityDefOfType(ObservableCollection<ActivityDef> activityDefs, ProcessType type)
        {
            // An empty collection leaves this null.
            ActivityDef activityDef = null;

            foreach (var act in activityDefs)
            {
                // == is an ordinal string comparison. An activity with a null Type simply does not
                // match, and letter case must agree exactly with the enum name.
                if (act.Type == type.ToString())
                {
                    activityDef = act;
                    break;
                }
            }

            return activityDef;
        }

        /// <summary>
        /// Throws for process types that have no activity property, such as Printer or DW.
        /// </summary>
        public ActivityDef GetActivityDef(ProcessType type)
        {
            // Each case reads the matching property, so the result follows that property's rules
            // about views and may be null. For example, Separate on a recognize printer definition
            // returns null rather than throwing.
            switch (type)
            {
                case ProcessType.AddOverlay:
                    return this.AddOverlayActivityDef;
                case ProcessType.Convert:
                    return this.ConvertActivityDef;
                case ProcessType.Email:
                    return this.EmailActivityDef;
                case ProcessType.ExternalIndex:
                    return this.ExternalIndexActivityDef;
                case ProcessType.Import:
                    return this.ImportActivityDef;
                case ProcessType.Improve:
                    return this.ImproveActivityDef;
                case ProcessType.Index:
                    return this.IndexActivityDef;
                case ProcessType.IndexAndStore:
                    return this.IndexAndStoreActivityDef;
                case ProcessType.NotifyUser:
                    return this.NotifyUserActivityDef;
                case ProcessType.PluginIndex:
                    return this.PluginIndexActivityDef;
                case ProcessType.Print:
                    return this.PrintActivityDef;
                case ProcessType.Recognize:
                    return this.RecognizeActivityDef;
                case ProcessType.RecognizeMetadata:
                    return this.RecognizeMetadataActivityDef;
                case ProcessType.SelectProcess:
                    return this.SelectProcessActivityDef;
                case ProcessType.Separate:
                    return this.SeparateActivityDef;
                case ProcessType.Sign:
                    return this.SignActivityDef;
                case ProcessType.StartIntellix:
                    return this.StartIntellixActivityDef;
                case ProcessType.Store:
                    return this.StoreActivityDef;
                default:
                    // Any enum value without a case lands here, including ExternalConverter,
                    // PrinterProcess and the parent types RecognizePrinter and SeparatePrinter.
                    throw new ArgumentException(string.Format("GetActivityDef() does not support the activity type '{0}'. You may have to extend this method.", type));
            }
        }

        /// <summary>
        /// Specialized definitions keep the recognize step in a dedicated property; only a plain
        /// printer definition is searched by type. Returns null when none applies.
        /// </summary>
        public ActivityDef RecognizeActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                
                // Only one branch can apply because the constructor sets at most one printer view.
                // The dedicated RecognizeActivity property may itself be null, and this getter
                // passes that null through.
                if (_recPrinterProcessDef != null)
                {
                    activityDef = _recPrinterProcessDef.RecognizeActivity;
                }
                else if (_sepPrinterProcessDef != null)
                {
                    activityDef = _sepPrinterProcessDef.RecognizeActivity;
                }
                else if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Recognize);
                }

                return activityDef;
            }
        }

        public ActivityDef RecognizeMetadataActivityDef
        {
            get
            {
                // Only the plain printer view is searched, so recognize and separate printer
                // definitions always give null here.
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.RecognizeMetadata);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// A separate printer definition has no select step here, so this returns null for it.
        /// </summary>
        public ActivityDef SelectProcessActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                // For a recognize printer definition the dedicated SelectProcessActivity is
                // returned without searching any list.
                if (_recPrinterProcessDef != null)
                {
                    activityDef = _recPrinterProcessDef.SelectProcessActivity;
                }
                else if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.SelectProcess);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// For a recognize printer definition this returns null, as neither branch matches.
        /// </summary>
        public ActivityDef SeparateActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                // A separate printer definition reads its dedicated SeparateActivity and never
                // searches a list.
                if (_sepPrinterProcessDef != null)
                {
                    activityDef = _sepPrinterProcessDef.SeparateActivity;
                }
                else if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Separate);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// This getter and the type-searched getters below it share one rule: only a plain printer
        /// definition is searched, by enum name, the first match wins, and every other kind gives
        /// null.
        /// </summary>
        public ActivityDef AddOverlayActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.AddOverlay);
                }

                return activityDef;
            }
        }

        public ActivityDef EmailActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Email);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// Only the first Print activity in list order is returned, whether or not it is enabled.
        /// </summary>
        public ActivityDef PrintActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Print);
                }

                return activityDef;
            }
        }

        public ActivityDef IndexActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Index);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// GetActivityDef reaches this getter, and GetProcessConfigImplementationType maps
        /// IndexAndStore to IndexAndStoreActConfig, so GetProcessConfig can fetch the config for
        /// this activity by type.
        /// </summary>
        public ActivityDef IndexAndStoreActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.IndexAndStore);
                }

                return activityDef;
            }
        }

        public ActivityDef SignActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Sign);
                }

                return activityDef;
            }
        }

        public ActivityDef StartIntellixActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.StartIntellix);
                }

                return activityDef;
            }
        }

        public ActivityDef StoreActivityDef
        {
            get
            {
                ActivityDef activityDef = null;
                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Store);
                }

                return activityDef;
            }
        }

        public ActivityDef NotifyUserActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.NotifyUser);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// Only a recognize printer definition has a dedicated import property; others fall back to
        /// the type search.
        /// </summary>
        public ActivityDef ImportActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                // A recognize printer definition reads ImportActivity. A separate printer
                // definition matches neither branch and gives null.
                if (_recPrinterProcessDef != null)
                {
                    activityDef = _recPrinterProcessDef.ImportActivity;
                }
                else if (_printerProcessDef != null)
                {                    
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Import);
                }

                return activityDef;
            }
        }

        public ActivityDef ImproveActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Improve);
                }

                return activityDef;
            }
        }

        public ActivityDef ConvertActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.Convert);
                }

                return activityDef;
            }
        }

        public ActivityDef ExternalIndexActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.ExternalIndex);
                }

                return activityDef;
            }
        }

        public ActivityDef PluginIndexActivityDef
        {
            get
            {
                ActivityDef activityDef = null;

                if (_printerProcessDef != null)
                {
                    activityDef = GetFirstActivityDefOfType(_printerProcessDef.Activities, ProcessType.PluginIndex);
                }

                return activityDef;
            }
        }

        /// <summary>
        /// Null if there is no recognize activity, no matching config, or the config is of another
        /// type.
        /// </summary>
        public RecognizeActConfig RecognizeActConfig
        {
            get
            {
                RecognizeActConfig config = null;

                // RecognizeActivityDef is evaluated twice, once for the test and once for the id.
                // For a plain printer definition this means Activities is searched twice.
                if (RecognizeActivityDef != null)
                {
                    Guid configGuid = RecognizeActivityDef.ConfigId;
                    // The lookup runs only in the composite Configs and requires the exact class
                    // RecognizeActConfig. A non-composite definition gives null here even when the
                    // activity exists.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Recognize);
                    if (pConfig != null)
                    {
                        // GetProcessConfig has already checked the exact class, so this cast never
                        // turns a found config into null.
                        config = pConfig as RecognizeActConfig;
                    }
                }

                return config;
            }
        }

        /// <summary>
        /// Uses the same config class as Recognize but looks it up under RecognizeMetadata, which
        /// maps to that same class.
        /// </summary>
        public RecognizeActConfig RecognizeMetadataActConfig
        {
            get
            {
                RecognizeActConfig config = null;

                if (RecognizeMetadataActivityDef != null)
                {
                    Guid configGuid = RecognizeMetadataActivityDef.ConfigId;
                    // The lookup returns whichever RecognizeActConfig carries this activity's
                    // ConfigId, including one that a Recognize activity also points at.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.RecognizeMetadata);
                    if (pConfig != null)
                    {
                        config = pConfig as RecognizeActConfig;
                    }
                }

                return config;
            }
        }

        public SelectProcessActConfig SelectProcessActConfig
        {
            get
            {
                SelectProcessActConfig config = null;

                if (SelectProcessActivityDef != null)
                {
                    Guid configGuid = SelectProcessActivityDef.ConfigId;
                    // Like every typed config getter, this returns null both when the activity is
                    // absent and when no config of the exact class has its ConfigId.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.SelectProcess);
                    if(pConfig != null)
                    {
                        config = pConfig as SelectProcessActConfig;
                    }
                }

                return config;
            }
        }

        public SeparateActConfig SeparateActConfig
        {
            get
            {
                SeparateActConfig config = null;

                if (SeparateActivityDef != null)
                {
                    Guid configGuid = SeparateActivityDef.ConfigId;
                    // On a separate printer definition the activity comes from SeparateActivity,
                    // but the config is still looked up in the composite Configs by Id and exact
                    // class.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Separate);
                    if (pConfig != null)
                    {
                        config = pConfig as SeparateActConfig;
                    }
                }

                return config;
            }
        }

        public AddOverlayActConfig AddOverlayActConfig
        {
            get
            {
                AddOverlayActConfig config = null;

                if (AddOverlayActivityDef != null)
                {
                    Guid configGuid = AddOverlayActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.AddOverlay);
                    if (pConfig != null)
                    {
                        config = pConfig as AddOverlayActConfig;
                    }
                }

                return config;
            }
        }

        public EmailActConfig EmailActConfig
        {
            get
            {
                EmailActConfig config = null;

                if (EmailActivityDef != null)
                {
                    Guid configGuid = EmailActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Email);
                    if (pConfig != null)
                    {
                        config = pConfig as EmailActConfig;
                    }
                }

                return config;
            }
        }

        public IndexActConfig IndexActConfig
        {
            get
            {
                IndexActConfig config = null;

                if (IndexActivityDef != null)
                {
                    Guid configGuid = IndexActivityDef.ConfigId;
                    // The Index activity found through the plain printer view supplies the id. Its
                    // config is then searched for in the composite view.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Index);
                    if (pConfig != null)
                    {
                        config = pConfig as IndexActConfig;
                    }
                }

                return config;
            }
        }

        public NotifyUserActConfig NotifyUserActConfig
        {
            get
            {
                NotifyUserActConfig config = null;

                if (NotifyUserActivityDef != null)
                {
                    Guid configGuid = NotifyUserActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.NotifyUser);
                    if (pConfig != null)
                    {
                        config = pConfig as NotifyUserActConfig;
                    }
                }

                return config;
            }
        }

        public PrintActConfig PrintActConfig
        {
            get
            {
                PrintActConfig config = null;

                if (PrintActivityDef != null)
                {
                    Guid configGuid = PrintActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Print);
                    if (pConfig != null)
                    {
                        config = pConfig as PrintActConfig;
                    }
                }

                return config;
            }
        }

        public SignActConfig SignActConfig
        {
            get
            {
                SignActConfig config = null;

                if (SignActivityDef != null)
                {
                    Guid configGuid = SignActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Sign);
                    if (pConfig != null)
                    {
                        config = pConfig as SignActConfig;
                    }
                }

                return config;
            }
        }

        public StartIntellixActConfig StartIntellixActConfig
        {
            get
            {
                StartIntellixActConfig config = null;

                if (StartIntellixActivityDef != null)
                {
                    Guid configGuid = StartIntellixActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.StartIntellix);
                    if (pConfig != null)
                    {
                        config = pConfig as StartIntellixActConfig;
                    }
                }

                return config;
            }
        }

        public StoreActConfig StoreActConfig
        {
            get
            {
                StoreActConfig config = null;

                if (StoreActivityDef != null)
                {
                    Guid configGuid = StoreActivityDef.ConfigId;
                    // Example: a Store activity with ConfigId g and a StoreActConfig with Id g in
                    // Configs returns that config. A subclass of StoreActConfig with Id g gives
                    // null because of the exact class test.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Store);
                    if (pConfig != null)
                    {
                        config = pConfig as StoreActConfig;
                    }
                }

                return config;
            }
        }

        public ImportActConfig ImportActConfig
        {
            get
            {
                ImportActConfig config = null;

                if (ImportActivityDef != null)
                {
                    Guid configGuid = ImportActivityDef.ConfigId;
                    // For a recognize printer definition, the ConfigId of the dedicated
                    // ImportActivity drives this lookup.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Import);
                    if (pConfig != null)
                    {
                        config = pConfig as ImportActConfig;
                    }
                }

                return config;
            }
        }

        public ImproveActConfig ImproveActConfig
        {
            get
            {
                ImproveActConfig config = null;

                if (ImproveActivityDef != null)
                {
                    Guid configGuid = ImproveActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Improve);
                    if (pConfig != null)
                    {
                        config = pConfig as ImproveActConfig;
                    }
                }

                return config;
            }
        }

        public ConvertActConfig ConvertActConfig
        {
            get
            {
                ConvertActConfig config = null;

                if (ConvertActivityDef != null)
                {
                    Guid configGuid = ConvertActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.Convert);
                    if (pConfig != null)
                    {
                        config = pConfig as ConvertActConfig;
                    }
                }

                return config;
            }
        }

        public ExternalIndexActConfig ExternalIndexActConfig
        {
            get
            {
                ExternalIndexActConfig config = null;

                if (ExternalIndexActivityDef != null)
                {
                    Guid configGuid = ExternalIndexActivityDef.ConfigId;
                    // A config with the right Id but another class, such as a
                    // PluginIndexActConfig, is skipped and the result is null.
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.ExternalIndex);
                    if (pConfig != null)
                    {
                        config = pConfig as ExternalIndexActConfig;
                    }
                }

                return config;
            }
        }

        public PluginIndexActConfig PluginIndexActConfig
        {
            get
            {
                PluginIndexActConfig config = null;

                if (PluginIndexActivityDef != null)
                {
                    Guid configGuid = PluginIndexActivityDef.ConfigId;
                    ProcessConfig pConfig = GetProcessConfig(configGuid, ProcessType.PluginIndex);
                    if (pConfig != null)
                    {
                        config = pConfig as PluginIndexActConfig;
                    }
                }

                return config;
            }
        }

        /// <summary>
        /// Returns the first PrinterProcessConfig of a composite definition, or null for a
        /// non-composite one.
        /// </summary>
        public PrinterProcessConfig PrinterProcessConfig
        {
            get
            {
                PrinterProcessConfig config = null;

                // Uses is, so a subclass of PrinterProcessConfig also counts, unlike the exact
                // class test in GetProcessConfig. The order of Configs decides which one is
                // returned.
                if (_compProcessDef != null)
                {
                    foreach (ProcessConfig proconfig in _compProcessDef.Configs)
                    {
                        if (proconfig is PrinterProcessConfig)
                        {
                            config = proconfig as PrinterProcessConfig;
                            break;
                        }
                    }
                }

                return config;
            }
        }

        /// <summary>
        /// Throws ArgumentException for a type without a config class, before searching. Returns
        /// null when the definition is not composite.
        /// </summary>
        public ProcessConfig GetProcessConfig(Guid id, ProcessType type)
        {
            // Called before the composite check, so an unsupported type throws even for a
            // non-composite definition.
            Type implementationType = GetProcessConfigImplementationType(type);
            ProcessConfig config = null;

            if (_compProcessDef != null)
            {
                foreach (ProcessConfig proconfig in _compProcessDef.Configs)
                {
                    // have to check the type as well, as a printer configuration is not identified by the id alone
                    if (proconfig.Id == id && proconfig.GetType() == implementationType)
                    {
                        // The first match wins; a later config with the same Id and class is never
                        // returned.
                        config = proconfig;
                        break;
                    }
                }
            }

            return config;
        }

        /// <summary>
        /// Any failure, including an unknown type name, gives null instead of an exception.
        /// </summary>
        public ProcessConfig GetProcessConfig(Guid id, string processTypeName)
        {            
            ProcessConfig config = null;

            try
            {
                // Both a name that GetProcessType rejects and a name it accepts but
                // GetProcessConfigImplementationType rejects, such as "DW", end in the catch below
                // and give null.
                ProcessType processType = GetProcessType(processTypeName);
                config = GetProcessConfig(id, processType);
            }
            catch (Exception) { }
  
            return config;          
        }

        /// <summary>
        /// Exact, case-sensitive match against enum names; for example "Store" gives Store but
        /// "store" throws ArgumentException.
        /// </summary>
        public static ProcessType GetProcessType(string id)
        {
            // Each name is compared with ==, so a null id matches nothing and reaches the throw at
            // the end. Every test is an exact match, so the order of the tests does not change the
            // result.
            if (id == ProcessType.AddOverlay.ToString())
            {
                return ProcessType.AddOverlay;
            }
            if (id == ProcessType.Convert.ToString())
            {
                return ProcessType.Convert;
            }
            if (id == ProcessType.DW.ToString())
            {
                return ProcessType.DW;
            }
            if (id == ProcessType.Email.ToString())
            {
                return ProcessType.Email;
            }
            if (id == ProcessType.ExternalConverter.ToString())
            {
                return ProcessType.ExternalConverter;
            }
            if (id == ProcessType.ExternalIndex.ToString())
            {
                return ProcessType.ExternalIndex;
            }
            if (id == ProcessType.Import.ToString())
            {
                return ProcessType.Import;
            }
            if (id == ProcessType.Improve.ToString())
            {
                return ProcessType.Improve;
            }
            if (id == ProcessType.Index.ToString())
            {
                return ProcessType.Index;
            }
            if (id == ProcessType.IndexAndStore.ToString())
            {
                return ProcessType.IndexAndStore;
            }
            if (id == ProcessType.NotifyUser.ToString())
            {
                return ProcessType.NotifyUser;
            }
            if (id == ProcessType.PluginIndex.ToString())
            {
                return ProcessType.PluginIndex;
            }
            if (id == ProcessType.Print.ToString())
            {
                return ProcessType.Print;
            }
            if (id == ProcessType.Printer.ToString())
            {
                return ProcessType.Printer;
            }
            if (id == ProcessType.PrinterProcess.ToString())
            {
                return ProcessType.PrinterProcess;
            }
            if (id == ProcessType.Recognize.ToString())
            {
                return ProcessType.Recognize;
            }
            if (id == ProcessType.RecognizeMetadata.ToString())
            {
                return ProcessType.RecognizeMetadata;
            }
            if (id == ProcessType.RecognizePrinter.ToString())
            {
                return ProcessType.RecognizePrinter;
            }
            if (id == ProcessType.RecognizePrinterProcess.ToString())
            {
                return ProcessType.RecognizePrinterProcess;
            }
            if (id == ProcessType.SelectProcess.ToString())
            {
                return ProcessType.SelectProcess;
            }
            if (id == ProcessType.Separate.ToString())
            {
                return ProcessType.Separate;
            }
            if (id == ProcessType.SeparatePrinter.ToString())
            {
                return ProcessType.SeparatePrinter;
            }
            if (id == ProcessType.SeparatePrinterProcess.ToString())
            {
                return ProcessType.SeparatePrinterProcess;
            }
            if (id == ProcessType.Sign.ToString())
            {
                return ProcessType.Sign;
            }
            if (id == ProcessType.StartIntellix.ToString())
            {
                return ProcessType.StartIntellix;
            }
            // The else belongs only to this last test; every earlier match has already returned.
            if (id == ProcessType.Store.ToString())
            {
                return ProcessType.Store;
            }
            else throw new ArgumentException(string.Format("No ProcessType known with identifier '{0}'. You may have to extend the GetProcessType() method in the ProcessDefAccessor.", id));
        }

        /// <summary>
        /// Order matters only if one config class derives from another; the first matching branch
        /// wins. A null argument throws NullReferenceException from GetType in the message.
        /// </summary>
        public static ProcessType GetProcessType(ProcessConfig processConfig)
        {
            // This DW start value is never returned, because every branch below either assigns a
            // type or throws.
            ProcessType type = ProcessType.DW;

            // Recognize is chosen for every RecognizeActConfig. A config reached under
            // RecognizeMetadata therefore maps back to Recognize, so the round trip through
            // GetProcessConfigImplementationType does not restore RecognizeMetadata.
            if (processConfig is RecognizeActConfig)
            {
                type = ProcessType.Recognize;
            }
            else if (processConfig is SelectProcessActConfig)
            {
                type = ProcessType.SelectProcess;
            }
            else if (processConfig is SeparateActConfig)
            {
                type = ProcessType.Separate;
            }
            else if (processConfig is AddOverlayActConfig)
            {
                type = ProcessType.AddOverlay;
            }
            else if (processConfig is EmailActConfig)
            {
                type = ProcessType.Email;
            }
            else if (processConfig is IndexActConfig)
            {
                type = ProcessType.Index;
            }
            else if (processConfig is NotifyUserActConfig)
            {
                type = ProcessType.NotifyUser;
            }
            else if (processConfig is PrintActConfig)
            {
                type = ProcessType.Print;
            }
            else if (processConfig is SignActConfig)
            {
                type = ProcessType.Sign;
            }
            else if (processConfig is StartIntellixActConfig)
            {
                type = ProcessType.StartIntellix;
            }
            else if (processConfig is StoreActConfig)
            {
                type = ProcessType.Store;
            }
            else if (processConfig is PrinterProcessConfig)
            {
                // PrinterProcessConfig maps to Printer, the reverse of the Printer case in
                // GetProcessConfigImplementationType.
                type = ProcessType.Printer;
            }
            else if (processConfig is IndexAndStoreActConfig)
            {
                type = ProcessType.IndexAndStore;
            }
            else if (processConfig is ImportActConfig)
            {
                type = ProcessType.Import;
            }
            else if (processConfig is ImproveActConfig)
            {
                type = ProcessType.Improve;
            }
            else if (processConfig is ConvertActConfig)
            {
                type = ProcessType.Convert;
            }
            else if (processConfig is ExternalIndexActConfig)
            {
                type = ProcessType.ExternalIndex;
            }
            else if (processConfig is PluginIndexActConfig)
            {
                type = ProcessType.PluginIndex;
            }
            else
            {
                throw new ArgumentException(string.Format("There is no known ProcessType for ProcessConfig of type {0}. You may have to extend the GetProcessType() method.", processConfig.GetType()));
            }

            return type;
        }

        /// <summary>
        /// Recognize and RecognizeMetadata both map to RecognizeActConfig, so configs of the two
        /// are told apart only by id.
        /// </summary>
        public static Type GetProcessConfigImplementationType(ProcessType type)
        {
            Type implType = null;

            // The types returned here are the exact classes that GetProcessConfig compares with
            // GetType, so a config whose class derives from one of them is not found under that
            // process type.
            switch (type)
            {
                case ProcessType.Recognize:
                    implType = typeof(RecognizeActConfig);
                    break;
                case ProcessType.SelectProcess:
                    implType = typeof(SelectProcessActConfig);
                    break;
                case ProcessType.Separate:
                    implType = typeof(SeparateActConfig);
                    break;
                case ProcessType.AddOverlay:
                    implType = typeof(AddOverlayActConfig);
                    break;
                case ProcessType.Email:
                    implType = typeof(EmailActConfig);
                    break;
                case ProcessType.Index:
                    implType = typeof(IndexActConfig);
                    break;
                case ProcessType.NotifyUser:
                    implType = typeof(NotifyUserActConfig);
                    break;
                case ProcessType.Print:
                    implType = typeof(PrintActConfig);
                    break;
                case ProcessType.Sign:
                    implType = typeof(SignActConfig);
                    break;
                case ProcessType.StartIntellix:
                    implType = typeof(StartIntellixActConfig);
                    break;
                case ProcessType.Store:
                    implType = typeof(StoreActConfig);
                    break;
                case ProcessType.Printer:
                    implType = typeof(PrinterProcessConfig);
                    break;
                case ProcessType.Import:
                    implType = typeof(ImportActConfig);
                    break;
                case ProcessType.Improve:
                    implType = typeof(ImproveActConfig);
                    break;
                case ProcessType.Convert:
                    implType = typeof(ConvertActConfig);
                    break;
                case ProcessType.ExternalIndex:
                    implType = typeof(ExternalIndexActConfig);
                    break;
                case ProcessType.PluginIndex:
                    implType = typeof(PluginIndexActConfig);
                    break;
                case ProcessType.RecognizeMetadata:
                    implType = typeof(RecognizeActConfig);
                    break;
                case ProcessType.IndexAndStore:
                    implType = typeof(IndexAndStoreActConfig);
                    break;
                default:
                    // DW, ExternalConverter, PrinterProcess and the printer parent types have no
                    // case and throw here.
                    throw new ArgumentException(string.Format("There is no known implementation type for ProcessType {0}. You may have to extend ProcessDefAccessor.GetProcessConfigImplementationType().", type));
            }

            return implType;
        }

        /// <summary>
        /// Returns null when the parent definition or the activity is missing; unsupported parent
        /// or activity types throw ArgumentException.
        /// </summary>
        public static ProcessConfig GetProcessConfig(PrinterConfiguration printerConfiguration, ProcessType parentProcessType, ProcessType activityType)
        {
            ProcessConfig config = null;

            // Throws for any parent type other than the three printer types. A null
            // printerConfiguration fails inside GetProcessDef when it reads a property.
            ProcessDef rootProcessDef = GetProcessDef(printerConfiguration, parentProcessType);
            if (rootProcessDef != null)
            {
                // Example: (RecognizePrinter, Recognize) takes RecognizeProcess and wraps it.
                // RecognizeActivityDef then reads RecognizeActivity if that process is a
                // RecognizePrinterProcessDef, and the activity's ConfigId is looked up as a
                // RecognizeActConfig in the composite Configs.
                ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(rootProcessDef);
                // An activity type that GetActivityDef has no case for throws here rather than
                // giving null.
                ActivityDef activityDef = processDefAccessor.GetActivityDef(activityType);
                if (activityDef != null)
                {
                    // The activity type is reused as the config type, so the config must have
                    // exactly that type's implementation class to be returned.
                    config = processDefAccessor.GetProcessConfig(activityDef.ConfigId, activityType);
                }
            }

            return config;
        }

        /// <summary>
        /// Only the three printer parent types are accepted; the returned definition may still be
        /// null.
        /// </summary>
        public static ProcessDef GetProcessDef(PrinterConfiguration printerConfiguration, ProcessType type)
        {
            ProcessDef processDef = null;

            // Each parent type reads one PrinterConfiguration property. PrinterProcess,
            // RecognizePrinterProcess and SeparatePrinterProcess are not accepted and throw.
            switch (type)
            {
                case ProcessType.RecognizePrinter:
                    processDef = printerConfiguration.RecognizeProcess;
                    break;
                case ProcessType.SeparatePrinter:
                    processDef = printerConfiguration.SeparateProcess;
                    break;
                case ProcessType.Printer:
                    processDef = printerConfiguration.BusinessProcess;
                    break;
                default:
                    throw new ArgumentException(string.Format("ProcessType '{0}' not known. You may have to extend the GetProcessDef() method.", type));
            }

            return processDef;
        }
    }
}
