using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class LinkConnectability {
        
        private NodeCardinality sourceField;
        
        private NodeCardinality targetField;
        
        /// <remarks/>
        public NodeCardinality Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public NodeCardinality Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
}
