namespace RalviVik.Silverlight.GraphicalEditing4 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class GraphTypeDefinitions {
        
        private System.Collections.Generic.List<GraphTypeDefinition> graphTypeDefField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GraphTypeDef")]
        public System.Collections.Generic.List<GraphTypeDefinition> GraphTypeDef {
            get {
                return this.graphTypeDefField;
            }
            set {
                this.graphTypeDefField = value;
            }
        }
    }
}
