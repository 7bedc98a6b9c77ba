#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute("UriTemplate", Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=false)]
    public class UriTemplateDescription {
        
        private System.Collections.Generic.List<UriTemplateParameter> parameterField;
        
        private System.Collections.Generic.List<UriInvocation> invokeField;
        
        private System.Xml.Linq.XElement htmlDescriptionField;
        
        private string nameField;

        private string uriPatternField;
        
        private string furtherReadingField;
        
        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public System.Collections.Generic.List<UriTemplateParameter> Parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Invoke")]
        public System.Collections.Generic.List<UriInvocation> Invoke {
            get {
                return this.invokeField;
            }
            set {
                this.invokeField = value;
            }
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
        public string UriPattern {
            get {
                return this.uriPatternField;
            }
            set {
                this.uriPatternField = value;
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
    }

#pragma warning restore 1591
}
