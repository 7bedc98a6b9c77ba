namespace RalviVik.WAFServices.DataContracts.OCR {
    using System.Xml.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    public class Settings : System.ComponentModel.INotifyPropertyChanged {
        
        private General generalSettingsField;

        private string providerSpecificSettingsField;

        /// <remarks/>
        [DataMember]
        public General GeneralSettings {
            get {
                return this.generalSettingsField;
            }
            set {
                this.generalSettingsField = value;
                this.RaisePropertyChanged("GeneralSettings");
            }
        }

        /// <remarks/>
        [DataMember]
        public string ProviderSpecificSettings {
            get {
                return this.providerSpecificSettingsField;
            }
            set {
                this.providerSpecificSettingsField = value;
                this.RaisePropertyChanged("ProviderSpecificSettings");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    public class General : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<Language> languagesField;
        
        private bool removeBlanksField;
        
        private TradeOffType tradeOffField;

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ObservableCollection<Language> Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
                this.RaisePropertyChanged("Languages");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RemoveBlanks {
            get {
                return this.removeBlanksField;
            }
            set {
                this.removeBlanksField = value;
                this.RaisePropertyChanged("RemoveBlanks");
            }
        }
        
        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TradeOffType TradeOff {
            get {
                return this.tradeOffField;
            }
            set {
                this.tradeOffField = value;
                this.RaisePropertyChanged("TradeOff");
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
