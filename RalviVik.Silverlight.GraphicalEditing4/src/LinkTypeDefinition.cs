using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class LinkTypeDefinition : ElementTypeDefinition {
        
        private System.Collections.Generic.List<LinkConnectability> connectabilitiesField;
        
        private LinkLayoutType creationLayoutTypeField;
        
        private LinkLayoutType renderingLayoutTypeField;
        
        private string layouterKeyField;
        
        public LinkTypeDefinition() {
            this.creationLayoutTypeField = LinkLayoutType.StraightLine;
            this.renderingLayoutTypeField = LinkLayoutType.StraightLine;
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("Connectability", IsNullable=false)]
        public System.Collections.Generic.List<LinkConnectability> Connectabilities {
            get {
                return this.connectabilitiesField;
            }
            set {
                this.connectabilitiesField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LinkLayoutType.StraightLine)]
        public LinkLayoutType CreationLayoutType {
            get {
                return this.creationLayoutTypeField;
            }
            set {
                this.creationLayoutTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LinkLayoutType.StraightLine)]
        public LinkLayoutType RenderingLayoutType {
            get {
                return this.renderingLayoutTypeField;
            }
            set {
                this.renderingLayoutTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string LayouterKey {
            get {
                return this.layouterKeyField;
            }
            set {
                this.layouterKeyField = value;
            }
        }
    }
}
