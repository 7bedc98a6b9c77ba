#pragma warning disable 1591

namespace RalviVik.WAFServices.DataContracts.OCR {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
	[System.Xml.Serialization.XmlRootAttribute("Nuance", Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class NuanceProviderSettings : System.ComponentModel.INotifyPropertyChanged {
        
        private ZoneHandling zoneSettingsField;
        
        private ImageHandling imageSettingsField;
        
        private RecognitionModule recognitionSettingsField;
        
        private CharacterHandling charSettingsField;

        private PDFHandling pDFSettingsField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ZoneHandling ZoneSettings {
            get {
                return this.zoneSettingsField;
            }
            set {
                this.zoneSettingsField = value;
                this.RaisePropertyChanged("ZoneSettings");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImageHandling ImageSettings {
            get {
                return this.imageSettingsField;
            }
            set {
                this.imageSettingsField = value;
                this.RaisePropertyChanged("ImageSettings");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionModule RecognitionSettings {
            get {
                return this.recognitionSettingsField;
            }
            set {
                this.recognitionSettingsField = value;
                this.RaisePropertyChanged("RecognitionSettings");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CharacterHandling CharSettings {
            get {
                return this.charSettingsField;
            }
            set {
                this.charSettingsField = value;
                this.RaisePropertyChanged("CharSettings");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PDFHandling PDFSettings
        {
            get
            {
                return this.pDFSettingsField;
            }
            set
            {
                this.pDFSettingsField = value;
                this.RaisePropertyChanged("PDFSettings");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
