namespace RalviVik.WAFServices.DataContracts.OCR {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class ImageHandling : System.ComponentModel.INotifyPropertyChanged {
        
        private bool despeckleModeField;
        
        private bool autoRotateField;
        
        private bool autoDeskewField;
        
        private bool autoDeskewFieldSpecified;

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DespeckleMode {
            get {
                return this.despeckleModeField;
            }
            set {
                this.despeckleModeField = value;
                this.RaisePropertyChanged("DespeckleMode");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoRotate {
            get {
                return this.autoRotateField;
            }
            set {
                this.autoRotateField = value;
                this.RaisePropertyChanged("AutoRotate");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoDeskew {
            get {
                return this.autoDeskewField;
            }
            set {
                this.autoDeskewField = value;
                this.RaisePropertyChanged("AutoDeskew");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoDeskewSpecified {
            get {
                return this.autoDeskewFieldSpecified;
            }
            set {
                this.autoDeskewFieldSpecified = value;
                this.RaisePropertyChanged("AutoDeskewSpecified");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class RecognitionModule : System.ComponentModel.INotifyPropertyChanged {
        
        private bool faxImageModeField;
        
        private FillingMethodType fillingMethodField;
        
        private RecognitionModuleType moduleField;

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FaxImageMode {
            get {
                return this.faxImageModeField;
            }
            set {
                this.faxImageModeField = value;
                this.RaisePropertyChanged("FaxImageMode");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FillingMethodType FillingMethod {
            get {
                return this.fillingMethodField;
            }
            set {
                this.fillingMethodField = value;
                this.RaisePropertyChanged("FillingMethod");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RecognitionModuleType Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
                this.RaisePropertyChanged("Module");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class CharacterHandling : System.ComponentModel.INotifyPropertyChanged {
        
        private int filterField;
        
        private string rejectionSymbolField;
        
        private string filterPlusField;
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RejectionSymbol {
            get {
                return this.rejectionSymbolField;
            }
            set {
                this.rejectionSymbolField = value;
                this.RaisePropertyChanged("RejectionSymbol");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FilterPlus {
            get {
                return this.filterPlusField;
            }
            set {
                this.filterPlusField = value;
                this.RaisePropertyChanged("FilterPlus");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class PDFHandling : System.ComponentModel.INotifyPropertyChanged {
        
        private PdfProcessingModeType processingModeField;
        
        private bool processingModeFieldSpecified;
        
        private PdfRecognitionModeType recognitionModeField;
        
        private bool recognitionModeFieldSpecified;

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PdfProcessingModeType ProcessingMode {
            get {
                return this.processingModeField;
            }
            set {
                this.processingModeField = value;
                this.RaisePropertyChanged("ProcessingMode");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessingModeSpecified {
            get {
                return this.processingModeFieldSpecified;
            }
            set {
                this.processingModeFieldSpecified = value;
                this.RaisePropertyChanged("ProcessingModeSpecified");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PdfRecognitionModeType RecognitionMode {
            get {
                return this.recognitionModeField;
            }
            set {
                this.recognitionModeField = value;
                this.RaisePropertyChanged("RecognitionMode");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecognitionModeSpecified {
            get {
                return this.recognitionModeFieldSpecified;
            }
            set {
                this.recognitionModeFieldSpecified = value;
                this.RaisePropertyChanged("RecognitionModeSpecified");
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
