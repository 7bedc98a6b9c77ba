#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=false)]
    public class Link {
        
        private string relField;
        
        private string hrefField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rel {
            get {
                return this.relField;
            }
            set {
                this.relField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

#pragma warning restore 1591
}
