namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrinterProcessDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Sequence))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PCProcessDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparatePrinterProcessDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognizePrinterProcessDef))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrinterProcessDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Sequence))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PCProcessDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparatePrinterProcessDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognizePrinterProcessDef))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=true)]
    public abstract class CompositeProcessDef : ProcessDef {
        
        private System.Collections.ObjectModel.ObservableCollection<ProcessConfig> configsField;

        public CompositeProcessDef() {
            this.Configs = new System.Collections.ObjectModel.ObservableCollection<ProcessConfig>();
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Config", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ProcessConfig> Configs {
            get {
                return this.configsField;
            }
            set {
                this.configsField = value;
                this.RaisePropertyChanged("Configs");
            }
        }
    }
}
