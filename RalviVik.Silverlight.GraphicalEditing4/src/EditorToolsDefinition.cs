using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class EditorToolsDefinition {
        
        private System.Collections.Generic.List<ToolDefinition> toolDefsField;
        
        private ToolType initialToolTypeField;
        
        private string defaultElementToolTypeKeyField;
        
        public EditorToolsDefinition() {
            this.initialToolTypeField = ToolType.Select;
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("ToolDef", IsNullable=false)]
        public System.Collections.Generic.List<ToolDefinition> ToolDefs {
            get {
                return this.toolDefsField;
            }
            set {
                this.toolDefsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ToolType.Select)]
        public ToolType InitialToolType {
            get {
                return this.initialToolTypeField;
            }
            set {
                this.initialToolTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string DefaultElementToolTypeKey {
            get {
                return this.defaultElementToolTypeKeyField;
            }
            set {
                this.defaultElementToolTypeKeyField = value;
            }
        }
    }
}
