using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class NodeToolDefinition : ElementToolDefinition {
        
        private global::RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode nodeCreationModeField;
        
        public NodeToolDefinition() {
            this.nodeCreationModeField = RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode.Draw;
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode.Draw)]
        public global::RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode NodeCreationMode {
            get {
                return this.nodeCreationModeField;
            }
            set {
                this.nodeCreationModeField = value;
            }
        }
    }
}
