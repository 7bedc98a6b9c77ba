using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    [XmlInclude(typeof(NodeToolDefinition))]
    [XmlInclude(typeof(LinkToolDefinition))]
    public class ElementToolDefinition : ToolDefinition {
        
        private string elementTypeKeyField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ElementTypeKey {
            get {
                return this.elementTypeKeyField;
            }
            set {
                this.elementTypeKeyField = value;
            }
        }
    }
}
