namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZoneDef))]
    public abstract class ZoneDef : ElementDef {
        
        private RecognitionTechnology recognitionTechnologyField;
        
        private System.Guid oCRSettingsGuidField;
        
        public ZoneDef() {
            this.recognitionTechnologyField = RecognitionTechnology.Native;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RecognitionTechnology.Native)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTechnology RecognitionTechnology {
            get {
                return this.recognitionTechnologyField;
            }
            set {
                this.recognitionTechnologyField = value;
                this.RaisePropertyChanged("RecognitionTechnology");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OCRSettingsGuid {
            get {
                return this.oCRSettingsGuidField;
            }
            set {
                this.oCRSettingsGuidField = value;
                this.RaisePropertyChanged("OCRSettingsGuid");
            }
        }
    }
}
