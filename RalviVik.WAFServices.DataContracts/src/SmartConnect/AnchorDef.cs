namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class AnchorDef : ElementDef {
        
        private string searchStringField;
        
        private uint occurrenceIndexField;
        
        private bool occurrenceIndexFieldSpecified;
        
        private RecognitionTechnology recognitionTechnologyField;
        
        private System.Guid oCRSettingsGuidField;
        
        private System.Guid areaDefGuidField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNameChanged
        {
            get { return m_IsNameChanged; }
            set { m_IsNameChanged = value; }
        }
        private bool m_IsNameChanged = false;

        public AnchorDef() {
            this.recognitionTechnologyField = RecognitionTechnology.Native;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchString {
            get {
                return this.searchStringField;
            }
            set {
                this.searchStringField = value;
                this.RaisePropertyChanged("SearchString");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint OccurrenceIndex {
            get {
                return this.occurrenceIndexField;
            }
            set {
                this.occurrenceIndexField = value;
                this.RaisePropertyChanged("OccurrenceIndex");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OccurrenceIndexSpecified {
            get {
                return this.occurrenceIndexFieldSpecified;
            }
            set {
                this.occurrenceIndexFieldSpecified = value;
                this.RaisePropertyChanged("OccurrenceIndexSpecified");
            }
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AreaDefGuid {
            get {
                return this.areaDefGuidField;
            }
            set {
                this.areaDefGuidField = value;
                this.RaisePropertyChanged("AreaDefGuid");
            }
        }
    }
}
