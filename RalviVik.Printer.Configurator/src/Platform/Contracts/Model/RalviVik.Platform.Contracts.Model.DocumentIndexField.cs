namespace RalviVik.Platform.Contracts.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4652.16642")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform", IsNullable=true)]
    public class DocumentIndexField : DocumentIndexFieldValue {
        
        private System.Collections.Generic.List<DWRectangle> pointAndShootInfoField;
        
        private string fieldNameField;
        
        private string fieldLabelField;
        
        private bool isNullField;
        
        private bool readOnlyField;
        
        private bool systemFieldField;
        
        public DocumentIndexField() {
            this.isNullField = false;
            this.readOnlyField = false;
            this.systemFieldField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Box", IsNullable=false)]
        public System.Collections.Generic.List<DWRectangle> PointAndShootInfo {
            get {
                return this.pointAndShootInfoField;
            }
            set {
                this.pointAndShootInfoField = value;
                this.RaisePropertyChanged("PointAndShootInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("FieldName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldLabel {
            get {
                return this.fieldLabelField;
            }
            set {
                this.fieldLabelField = value;
                this.RaisePropertyChanged("FieldLabel");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsNull {
            get {
                return this.isNullField;
            }
            set {
                this.isNullField = value;
                this.RaisePropertyChanged("IsNull");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
                this.RaisePropertyChanged("ReadOnly");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SystemField {
            get {
                return this.systemFieldField;
            }
            set {
                this.systemFieldField = value;
                this.RaisePropertyChanged("SystemField");
            }
        }
    }
}
