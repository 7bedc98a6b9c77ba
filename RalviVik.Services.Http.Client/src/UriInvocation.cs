#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=true)]
    public class UriInvocation {
        
        private System.Collections.Generic.List<TypeReference> acceptedTypeField;
        
        private System.Collections.Generic.List<TypeReference> producedTypeField;
        
        private string tagField;
        
        private string verbField;
        
        public UriInvocation() {
            this.verbField = "GET";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AcceptedType")]
        public System.Collections.Generic.List<TypeReference> AcceptedType {
            get {
                return this.acceptedTypeField;
            }
            set {
                this.acceptedTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProducedType")]
        public System.Collections.Generic.List<TypeReference> ProducedType {
            get {
                return this.producedTypeField;
            }
            set {
                this.producedTypeField = value;
            }
        }
        
        public string Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("GET")]
        public string Verb {
            get {
                return this.verbField;
            }
            set {
                this.verbField = value;
            }
        }
    }

#pragma warning restore 1591
}
