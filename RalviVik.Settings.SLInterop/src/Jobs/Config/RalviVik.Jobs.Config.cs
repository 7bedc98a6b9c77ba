namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class Barcode : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string typeField;
        
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class SeparationRule : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Rule ruleField;
        
        private ProcessDefReference processDefForTailingDocumentField;
        
        private int samplePageIndexField;
        
        private bool separateBeforeField;
        
        private bool deletePageField;
        
        private bool deletePageFieldSpecified;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Rule Rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
                this.RaisePropertyChanged("Rule");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProcessDefReference ProcessDefForTailingDocument {
            get {
                return this.processDefForTailingDocumentField;
            }
            set {
                this.processDefForTailingDocumentField = value;
                this.RaisePropertyChanged("ProcessDefForTailingDocument");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SamplePageIndex {
            get {
                return this.samplePageIndexField;
            }
            set {
                this.samplePageIndexField = value;
                this.RaisePropertyChanged("SamplePageIndex");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SeparateBefore {
            get {
                return this.separateBeforeField;
            }
            set {
                this.separateBeforeField = value;
                this.RaisePropertyChanged("SeparateBefore");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeletePage {
            get {
                return this.deletePageField;
            }
            set {
                this.deletePageField = value;
                this.RaisePropertyChanged("DeletePage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeletePageSpecified {
            get {
                return this.deletePageFieldSpecified;
            }
            set {
                this.deletePageFieldSpecified = value;
                this.RaisePropertyChanged("DeletePageSpecified");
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
