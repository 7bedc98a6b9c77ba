#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.19722")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services", IsNullable=false)]
    public class Links {
        private List<Link> linkField;

        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public List<Link> Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
    }

#pragma warning restore 1591
}
