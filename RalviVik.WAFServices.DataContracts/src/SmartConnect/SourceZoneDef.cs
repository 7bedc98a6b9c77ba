namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZoneDef))]
    public abstract class SourceZoneDef : ZoneDef {
        
        private System.Guid anchorDefGuidField;
        
        private AnchorType anchorTypeField;
        
        public SourceZoneDef() {
            this.AnchorDefGuid = System.Guid.Empty;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AnchorDefGuid {
            get {
                return this.anchorDefGuidField;
            }
            set {
                this.anchorDefGuidField = value;
                this.RaisePropertyChanged("AnchorDefGuid");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnchorType AnchorType {
            get {
                return this.anchorTypeField;
            }
            set {
                this.anchorTypeField = value;
                this.RaisePropertyChanged("AnchorType");
            }
        }
    }
}
