#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Linq;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=true)]
    public class UriTemplateParameter {
        
        private System.Xml.Linq.XElement htmlDescriptionField;
        
        private string nameField;
        
        private bool isOptionalField;
        
        private string defaultValueField;
        
        private string furtherReadingField;
        
        private string typeField;
        
        private string typeDescriptionUriField;
        
        public UriTemplateParameter() {
            this.isOptionalField = false;
        }
        
        public System.Xml.Linq.XElement HtmlDescription {
            get {
                return this.htmlDescriptionField;
            }
            set {
                this.htmlDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsOptional {
            get {
                return this.isOptionalField;
            }
            set {
                this.isOptionalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string FurtherReading {
            get {
                return this.furtherReadingField;
            }
            set {
                this.furtherReadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeDescriptionUri {
            get {
                return this.typeDescriptionUriField;
            }
            set {
                this.typeDescriptionUriField = value;
            }
        }
    }

#pragma warning restore 1591
}
