using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {

    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    [XmlInclude(typeof(ZoomToolDefinition))]
    [XmlInclude(typeof(ElementToolDefinition))]
    [XmlInclude(typeof(NodeToolDefinition))]
    [XmlInclude(typeof(LinkToolDefinition))]
    public class ToolDefinition {
        
        private ToolType toolTypeField;
        
        private string iconSourceField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ToolType ToolType {
            get {
                return this.toolTypeField;
            }
            set {
                this.toolTypeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string IconSource {
            get {
                return this.iconSourceField;
            }
            set {
                this.iconSourceField = value;
            }
        }
    }
}
