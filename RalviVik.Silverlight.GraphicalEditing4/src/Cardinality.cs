using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class Cardinality {
        
        private uint minField;
        
        private uint maxField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public uint Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public uint Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
    }
}
