namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    
    [System.CodeDom.Compiler.@GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PluginIndexActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalIndexActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImproveActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectProcessActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluateRuleActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrinterProcessConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotifyUserActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoSubProcessActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StartIntellixActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexAndStoreActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddOverlayActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognizeActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparateActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignActConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoreActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EmailActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConvertActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PluginIndexActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExternalIndexActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImproveActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelectProcessActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EvaluateRuleActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImportActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrinterProcessConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotifyUserActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DoSubProcessActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StartIntellixActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IndexActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IndexAndStoreActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrintActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddOverlayActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognizeActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparateActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SignActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StoreActConfig))]
    public abstract class ProcessConfig : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid idField;
        
        public ProcessConfig() {
            this.Id = System.Guid.NewGuid();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
