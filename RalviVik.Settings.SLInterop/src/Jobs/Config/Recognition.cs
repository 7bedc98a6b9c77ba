namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionHeader", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class RecognitionHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RecognitionTarget targetField;
        
        private RecognitionXmlTarget xmlTargetField;
        
        private RecognitionTechnology defaultRecognitionTechnologyField;
        
        private ExtractionEngine defaultExtractionEngineField;
        
        private System.Guid defaultOCRSettingsGuidField;
        
        public RecognitionHeader() {
            this.defaultExtractionEngineField = ExtractionEngine.TextgrabSDK;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public RecognitionTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public RecognitionXmlTarget XmlTarget {
            get {
                return this.xmlTargetField;
            }
            set {
                this.xmlTargetField = value;
                this.RaisePropertyChanged("XmlTarget");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public RecognitionTechnology DefaultRecognitionTechnology {
            get {
                return this.defaultRecognitionTechnologyField;
            }
            set {
                this.defaultRecognitionTechnologyField = value;
                this.RaisePropertyChanged("DefaultRecognitionTechnology");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        [System.ComponentModel.DefaultValueAttribute(ExtractionEngine.TextgrabSDK)]
        public ExtractionEngine DefaultExtractionEngine {
            get {
                return this.defaultExtractionEngineField;
            }
            set {
                this.defaultExtractionEngineField = value;
                this.RaisePropertyChanged("DefaultExtractionEngine");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public System.Guid DefaultOCRSettingsGuid {
            get {
                return this.defaultOCRSettingsGuidField;
            }
            set {
                this.defaultOCRSettingsGuidField = value;
                this.RaisePropertyChanged("DefaultOCRSettingsGuid");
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionTarget", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class RecognitionTarget : RecognitionTargetBase {
        
        private System.Collections.ObjectModel.ObservableCollection<RecognitionField> fieldsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<RecognitionField> Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
                this.RaisePropertyChanged("Fields");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionXmlTarget", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class RecognitionXmlTarget : object, System.ComponentModel.INotifyPropertyChanged {
        
        private XmlMetadata metadataField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public XmlMetadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionBody", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class RecognitionBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AnchorDef> anchorDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<ZoneDef> zoneDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<TableDef> tableDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<FaceLayout> faceLayoutsField;
        
        private System.Collections.ObjectModel.ObservableCollection<FaceSample> faceSamplesField;
        
        private RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<AnchorDef> AnchorDefs {
            get {
                return this.anchorDefsField;
            }
            set {
                this.anchorDefsField = value;
                this.RaisePropertyChanged("AnchorDefs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<ZoneDef> ZoneDefs {
            get {
                return this.zoneDefsField;
            }
            set {
                this.zoneDefsField = value;
                this.RaisePropertyChanged("ZoneDefs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<TableDef> TableDefs {
            get {
                return this.tableDefsField;
            }
            set {
                this.tableDefsField = value;
                this.RaisePropertyChanged("TableDefs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<FaceLayout> FaceLayouts {
            get {
                return this.faceLayoutsField;
            }
            set {
                this.faceLayoutsField = value;
                this.RaisePropertyChanged("FaceLayouts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<FaceSample> FaceSamples {
            get {
                return this.faceSamplesField;
            }
            set {
                this.faceSamplesField = value;
                this.RaisePropertyChanged("FaceSamples");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public RalviVik.WAFServices.DataContracts.Common.EmbeddedFile SampleDocument {
            get {
                return this.sampleDocumentField;
            }
            set {
                this.sampleDocumentField = value;
                this.RaisePropertyChanged("SampleDocument");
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
