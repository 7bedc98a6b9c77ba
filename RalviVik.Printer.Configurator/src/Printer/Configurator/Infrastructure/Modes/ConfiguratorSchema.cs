using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    [XmlInclude(typeof(ConfigurableCompositeProcess))]
    [XmlInclude(typeof(ConfigurableActivity))]
    public abstract class ConfigurableProcess {
        
        private List<ProcessDisabling> disablingsField;
        
        private ProcessType typeField;
        
        private bool initiallyEnabledField;

        public ConfigurableProcess() {
            this.initiallyEnabledField = false;
        }
        
        [XmlArrayItem("Disable", IsNullable=false)]
        public System.Collections.Generic.List<ProcessDisabling> Disablings {
            get {
                return this.disablingsField;
            }
            set {
                this.disablingsField = value;
            }
        }
        
        [XmlAttribute()]
        public ProcessType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool InitiallyEnabled {
            get {
                return this.initiallyEnabledField;
            }
            set {
                this.initiallyEnabledField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ConfigurableCompositeProcess : ConfigurableProcess {
        
        private List<ConfigurableActivity> configurableActivitiesField;
        
        [XmlArrayItem("Activity", IsNullable=false)]
        public System.Collections.Generic.List<ConfigurableActivity> ConfigurableActivities {
            get {
                return this.configurableActivitiesField;
            }
            set {
                this.configurableActivitiesField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ConfigurableActivity : ConfigurableProcess {
        
        private RequiredLicense requiredLicenseField;
        
        private bool showInOverviewField;
        
        private double orderField;
        
        private bool orderFieldSpecified;

        public ConfigurableActivity() {
            this.showInOverviewField = false;
        }
        
        public RequiredLicense RequiredLicense {
            get {
                return this.requiredLicenseField;
            }
            set {
                this.requiredLicenseField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool ShowInOverview {
            get {
                return this.showInOverviewField;
            }
            set {
                this.showInOverviewField = value;
            }
        }
        
        [XmlAttribute()]
        public double Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [XmlIgnore()]
        public bool OrderSpecified {
            get {
                return this.orderFieldSpecified;
            }
            set {
                this.orderFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ProcessDisabling {
        
        private string docTypeField;
        
        private ProcessDisableType disableTypeField;
        
        private bool clearWhenSavedField;

        public ProcessDisabling() {
            this.clearWhenSavedField = false;
        }
        
        [XmlAttribute()]
        public string DocType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
            }
        }
        
        [XmlAttribute()]
        public ProcessDisableType DisableType {
            get {
                return this.disableTypeField;
            }
            set {
                this.disableTypeField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool ClearWhenSaved {
            get {
                return this.clearWhenSavedField;
            }
            set {
                this.clearWhenSavedField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class MetadataSupport {
        
        private bool supportIndexingFromMetadataField;
        
        private bool supportMetadataGenerationField;

        public MetadataSupport() {
            this.supportIndexingFromMetadataField = false;
            this.supportMetadataGenerationField = false;
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool SupportIndexingFromMetadata {
            get {
                return this.supportIndexingFromMetadataField;
            }
            set {
                this.supportIndexingFromMetadataField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool SupportMetadataGeneration {
            get {
                return this.supportMetadataGenerationField;
            }
            set {
                this.supportMetadataGenerationField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ProcessDisablings {
        
        private List<ProcessDisabling> disableField;
        
        [XmlElement("Disable")]
        public System.Collections.Generic.List<ProcessDisabling> Disable {
            get {
                return this.disableField;
            }
            set {
                this.disableField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ConfigurableProcesses {
        
        private List<ConfigurableCompositeProcess> processField;
        
        [XmlElement("Process")]
        public System.Collections.Generic.List<ConfigurableCompositeProcess> Process {
            get {
                return this.processField;
            }
            set {
                this.processField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class ConfigurableActivities {
        
        private List<ConfigurableActivity> activityField;
        
        [XmlElement("Activity")]
        public System.Collections.Generic.List<ConfigurableActivity> Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
    }

    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class PageConfigs {
        
        private List<PageConfig> pageField;
        
        [XmlElement("Page")]
        public System.Collections.Generic.List<PageConfig> Page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/jobconfiguratormodes", IsNullable=true)]
    public class StringMappings {
        
        private List<StringMapping> mappingField;
        
        [XmlElement("Mapping")]
        public System.Collections.Generic.List<StringMapping> Mapping {
            get {
                return this.mappingField;
            }
            set {
                this.mappingField = value;
            }
        }
    }
}
