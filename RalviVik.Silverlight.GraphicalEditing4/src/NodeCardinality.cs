using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class NodeCardinality {
        
        private Cardinality cardinalityField;
        
        private string nodeTypeDefKeyField;

        public Cardinality Cardinality {
            get {
                return this.cardinalityField;
            }
            set {
                this.cardinalityField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NodeTypeDefKey {
            get {
                return this.nodeTypeDefKeyField;
            }
            set {
                this.nodeTypeDefKeyField = value;
            }
        }

        [XmlIgnore]
        public NodeType NodeType { get; set; }
    }
}
