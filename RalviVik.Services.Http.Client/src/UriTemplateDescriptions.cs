#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute("UriTemplates", Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=false)]
    public class UriTemplateDescriptions {
        
        private System.Collections.Generic.List<UriTemplateDescription> templateField;
        
        [System.Xml.Serialization.XmlElementAttribute("Template")]
        public System.Collections.Generic.List<UriTemplateDescription> Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
    }

#pragma warning restore 1591
}
