using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes {
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = false)]
    public class ModeConfig {

        private List<PageConfig> pagesField;

        private ResourceMappings resourceMappingsField;

        private List<ConfigurableCompositeProcess> configurableProcessesField;

        private MetadataSupport metadataSupportField;

        private string nameField;

        private string descriptionField;

        private DocumentSourceType sourceTypeField;

        private bool isSampleDocumentRequiredField;

        private Dictionary<string,string> translationsDictionary;

        private List<ProcessType> configurableProcessTypes;

        private List<ProcessType> configurableActivityTypes;

        private List<ConfigurableActivity> activitiesShownInOverview;

        private List<ProcessType> activityTypesShownInOverview;

        private List<ConfigurableActivity> configurableActivities;

        private void PopulateTranslationsDictionary() {
            translationsDictionary = new Dictionary<string, string>();
            if (this.ResourceMappings != null && this.ResourceMappings.TranslationMappings != null) {
                foreach (StringMapping sm in this.ResourceMappings.TranslationMappings) {
                    if (!translationsDictionary.ContainsKey(sm.Key))
                        translationsDictionary.Add(sm.Key, sm.MappedKey);
                }
            }
        }

        [XmlIgnore]
        public Dictionary<string, string> TranslationsDictionary {
            get {
                if (translationsDictionary == null)
                    PopulateTranslationsDictionary();
                return translationsDictionary;
            }
        }

        /// <summary>
        /// Returns a list (of unique types) of all activies that are configured for this mode.
        /// </summary>
        [XmlIgnore]
        public List<ConfigurableActivity> ConfigurableActivities {
            get {
                if (configurableActivities == null) {
                    configurableActivities = new List<ConfigurableActivity>();
                    foreach (ConfigurableCompositeProcess cp in this.ConfigurableProcesses) {
                        foreach (ConfigurableActivity activity in cp.ConfigurableActivities) {
                            bool contains = ContainsActivityOfType(configurableActivities, activity.Type);
                            if (!contains) {
                                configurableActivities.Add(activity);
                            }
                        }
                    }
                }
                return configurableActivities;
            }
        }

        private bool ContainsActivityOfType(List<ConfigurableActivity> list, ProcessType activityType) {
            bool contains = false;
            foreach (ConfigurableActivity activity in list) {
                if (activity.Type == activityType) {
                    contains = true;
                    break;
                }
            }
            return contains;
        }

        [XmlIgnore]
        public List<ProcessType> ConfigurableActivityTypes {
            get {
                if (configurableActivityTypes == null) {
                    configurableActivityTypes = new List<ProcessType>();
                    foreach (ConfigurableProcess processConfig in this.ConfigurableProcesses) {
                        List<ProcessType> configurableActivityTypesInProcess = GetConfigurableActivityTypes(processConfig.Type);
                        foreach (ProcessType type in configurableActivityTypesInProcess) {
                            if (!configurableActivityTypes.Contains(type)) {
                                configurableActivityTypes.Add(type);
                            }
                        }
                    }
                }
                return configurableActivityTypes;
            }
        }

        public ConfigurableActivity GetConfigurableActivity(ProcessType parentProcessType, ProcessType activityProcessType) {
            ConfigurableActivity activityConfig = null;
            ProcessType type = ProcessDefAccessor.GetProcessType(parentProcessType.ToString());
            ConfigurableCompositeProcess process = GetConfigurableProcess(type);
            if (process != null) {
                foreach (ConfigurableActivity ac in process.ConfigurableActivities) {
                    if (ac.Type.ToString() == activityProcessType.ToString()) {
                        activityConfig = ac;
                        break;
                    }
                }
            }
            return activityConfig;
        }

        /// <summary>
        /// return true if the required activity type is one of the configurable activity types for the specified process type in the mode
        /// </summary>
        public bool SupportsActivityInProcess(ProcessType activityType, ProcessType processType) {
            List<ProcessType> activitesOfProcess = GetConfigurableActivityTypes(processType);
            return activitesOfProcess.Contains(activityType);
        }

        [XmlIgnore]
        public List<ProcessType> ConfigurableProcessTypes {
            get {
                if (configurableProcessTypes == null) {
                    configurableProcessTypes = new List<ProcessType>();
                    foreach (ConfigurableCompositeProcess configuredProcess in this.ConfigurableProcesses) {
                        if (!configurableProcessTypes.Contains(configuredProcess.Type))
                            configurableProcessTypes.Add(configuredProcess.Type);
                    }
                }
                return configurableProcessTypes;
            }
        }

        /// <summary>
        /// returns the ConfigurableCompositeProcess with the specific type (if any exists in the definition for this mode).
        /// </summary>
        public ConfigurableCompositeProcess GetConfigurableProcess(ProcessType processType) {
            ConfigurableCompositeProcess result = null;
            foreach (ConfigurableCompositeProcess p in this.ConfigurableProcesses) {
                if (p.Type == processType) {
                    result = p;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns List of all different ConfigurableActivities that are possible in the process with ProcessType.
        /// </summary>
        public List<ProcessType> GetConfigurableActivityTypes(ProcessType processType) {
            List<ProcessType> list = new List<ProcessType>();
            ConfigurableCompositeProcess p = GetConfigurableProcess(processType);
            if (p != null) {
                foreach (ConfigurableActivity activity in p.ConfigurableActivities) {
                    if (!list.Contains(activity.Type))
                        list.Add(activity.Type);
                }
            }
            return list;
        }

        [XmlIgnore]
        public List<ProcessType> ActivityTypesShownInOverview {
            get {
                if (activityTypesShownInOverview == null) {
                    activityTypesShownInOverview = new List<ProcessType>();
                    foreach (ConfigurableActivity activityShownInOverview in ActivitiesShownInOverview) {
                        activityTypesShownInOverview.Add(activityShownInOverview.Type);
                    }
                }
                return activityTypesShownInOverview;
            }
        }

        [XmlIgnore]
        public List<ConfigurableActivity> ActivitiesShownInOverview {
            get {
                if (activitiesShownInOverview == null) {
                    activitiesShownInOverview = new List<ConfigurableActivity>();
                    foreach (ConfigurableCompositeProcess cp in this.ConfigurableProcesses) {
                        foreach (ConfigurableActivity activity in cp.ConfigurableActivities) {
                            bool contains = ContainsActivityOfType(activitiesShownInOverview, activity.Type);
                            if (activity.ShowInOverview && !contains) {
                                AddActivitySorted(activitiesShownInOverview, activity);
                            }
                        }
                    }
                }
                return activitiesShownInOverview;
            }
        }

        private void AddActivitySorted(List<ConfigurableActivity> activities, ConfigurableActivity act) {
            int i = 0;
            while (i < activities.Count && activities[i].Order < act.Order)
                i++;

            activities.Insert(i, act);
        }

        /// <summary>
        /// Returns a list with the activity configuration that should be stored to a job config file.
        /// </summary>
        public ObservableCollection<ConfiguredActivity> GetConfiguredActivities() {
            ObservableCollection<ConfiguredActivity> result = new ObservableCollection<ConfiguredActivity>();
            foreach (ConfigurableActivity activity in this.ConfigurableActivities) {
                result.Add(new ConfiguredActivity { Configured = activity.InitiallyEnabled, Type = activity.Type });
            }
            return result;

        }

        public PageConfig GetPageConfig(string pageUri) {
            PageConfig result = null;
            foreach (PageConfig page in Pages) {
                if (page.Uri.Equals(pageUri)) {
                    result = page;
                    break;
                }
            }
            return result;

        }

        public ModeConfig() {
            this.isSampleDocumentRequiredField = false;
        }

        [XmlArrayItem("Page", IsNullable = false)]
        public List<PageConfig> Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }

        public ResourceMappings ResourceMappings {
            get {
                return this.resourceMappingsField;
            }
            set {
                this.resourceMappingsField = value;
            }
        }

        [XmlArrayItem("Process", IsNullable = false)]
        public List<ConfigurableCompositeProcess> ConfigurableProcesses {
            get {
                return this.configurableProcessesField;
            }
            set {
                this.configurableProcessesField = value;
            }
        }

        public MetadataSupport MetadataSupport {
            get {
                return this.metadataSupportField;
            }
            set {
                this.metadataSupportField = value;
            }
        }

        [XmlAttribute]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [XmlAttribute]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        public DocumentSourceType SourceType {
            get {
                return this.sourceTypeField;
            }
            set {
                this.sourceTypeField = value;
            }
        }

        [DefaultValue(false)]
        [XmlAttribute]
        public bool IsSampleDocumentRequired {
            get {
                return this.isSampleDocumentRequiredField;
            }
            set {
                this.isSampleDocumentRequiredField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class PageConfig {

        private PageDisablings pageDisablingsField;

        private RequiredLicense requiredLicenseField;

        private bool initiallyEnabledField;

        private string uriField;

        private string buttonLabelResourceKeyField;

        private string helpTopicField;

        public PageConfig() {
            this.initiallyEnabledField = true;
        }

        public PageDisablings PageDisablings {
            get {
                return this.pageDisablingsField;
            }
            set {
                this.pageDisablingsField = value;
            }
        }

        public RequiredLicense RequiredLicense {
            get {
                return this.requiredLicenseField;
            }
            set {
                this.requiredLicenseField = value;
            }
        }

        [DefaultValue(true)]
        [XmlAttribute]
        public bool InitiallyEnabled {
            get {
                return this.initiallyEnabledField;
            }
            set {
                this.initiallyEnabledField = value;
            }
        }

        [XmlAttribute]
        public string Uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }

        [XmlAttribute]
        public string ButtonLabelResourceKey {
            get {
                return this.buttonLabelResourceKeyField;
            }
            set {
                this.buttonLabelResourceKeyField = value;
            }
        }

        [XmlAttribute]
        public string HelpTopic {
            get {
                return this.helpTopicField;
            }
            set {
                this.helpTopicField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class PageDisablings {

        private List<PageDisabling> itemsField;

        private string disableWhenActivityIsDisabledField;

        [XmlElement("Items")]
        public List<PageDisabling> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [XmlAttribute]
        public string DisableWhenActivityIsDisabled {
            get {
                return this.disableWhenActivityIsDisabledField;
            }
            set {
                this.disableWhenActivityIsDisabledField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class PageDisabling {

        private string docTypeField;

        private UiDisableType disableTypeField;

        [XmlAttribute]
        public string DocType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
            }
        }

        [XmlAttribute]
        public UiDisableType DisableType {
            get {
                return this.disableTypeField;
            }
            set {
                this.disableTypeField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class RequiredLicense {

        private string productField;

        private ClearActionType actionWhenLicenseMissingField;

        [XmlAttribute]
        public string Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        [XmlAttribute]
        public ClearActionType ActionWhenLicenseMissing {
            get {
                return this.actionWhenLicenseMissingField;
            }
            set {
                this.actionWhenLicenseMissingField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class ResourceMappings {

        private List<StringMapping> translationMappingsField;

        private List<StringMapping> imageMappingsField;

        [XmlArrayItem("Mapping", IsNullable = false)]
        public List<StringMapping> TranslationMappings {
            get {
                return this.translationMappingsField;
            }
            set {
                this.translationMappingsField = value;
            }
        }

        [XmlArrayItem("Mapping", IsNullable = false)]
        public List<StringMapping> ImageMappings {
            get {
                return this.imageMappingsField;
            }
            set {
                this.imageMappingsField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable = true)]
    public class StringMapping {

        private string keyField;

        private string mappedKeyField;

        [XmlAttribute]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        [XmlAttribute]
        public string MappedKey {
            get {
                return this.mappedKeyField;
            }
            set {
                this.mappedKeyField = value;
            }
        }
    }
}
