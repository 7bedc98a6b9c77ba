using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class ToolDefinitions {
        
        private System.Collections.Generic.List<ToolDefinition> toolDefField;
        
        /// <remarks/>
        [XmlElementAttribute("ToolDef")]
        public System.Collections.Generic.List<ToolDefinition> ToolDef {
            get {
                return this.toolDefField;
            }
            set {
                this.toolDefField = value;
            }
        }
    }
}
