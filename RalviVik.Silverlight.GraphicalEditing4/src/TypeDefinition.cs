using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [XmlInclude(typeof(ElementTypeDefinition))]
    [XmlInclude(typeof(ModelTypeDefinition))]
    [XmlInclude(typeof(GraphTypeDefinition))]
    [XmlInclude(typeof(NodeTypeDefinition))]
    [XmlInclude(typeof(LinkTypeDefinition))]
    [XmlRoot("", Namespace = "http://dev.vendor.example/settings/grapheditor", IsNullable = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.vendor.example/settings/grapheditor")]
    public abstract class TypeDefinition
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ViewRuntimeTypeName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModelRuntimeTypeName { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Type ViewRuntimeType
        {
            get;
            internal set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Type ModelRuntimeType
        {
            get;
            internal set;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.vendor.example/settings/grapheditor")]
    [XmlRoot("", Namespace = "http://dev.vendor.example/settings/grapheditor", IsNullable = false)]
    public class ModelTypeDefinition : TypeDefinition
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("GraphTypeDef", IsNullable = false)]
        public System.Collections.Generic.List<GraphTypeDefinition> GraphTypeDefs { get; set; }


        public EditorToolsDefinition EditorToolsDef { get; set; }


        [System.Xml.Serialization.XmlArrayItemAttribute("LinkLayouterDef", IsNullable = false)]
        public System.Collections.Generic.List<LinkLayouterDefinition> LinkLayouterDefs { get; set; }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.vendor.example/settings/grapheditor")]
    [XmlRoot("", Namespace = "http://dev.vendor.example/settings/grapheditor", IsNullable = true)]
    public class GraphTypeDefinition : TypeDefinition
    {
        private double defaultZoomLevelField;
        private AutoPageFitMode defaultFitModeField;

        public GraphTypeDefinition()
        {
            this.defaultZoomLevelField = ((double)(1));
            this.defaultFitModeField = AutoPageFitMode.None;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("NodeTypeDef", IsNullable = false)]
        public System.Collections.Generic.List<NodeTypeDefinition> NodeTypeDefs { get; set; }


        [System.Xml.Serialization.XmlArrayItemAttribute("LinkTypeDef", IsNullable = false)]
        public System.Collections.Generic.List<LinkTypeDefinition> LinkTypeDefs { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("ZoomLevel", IsNullable = false)]
        public System.Collections.Generic.List<double> ZoomLevels { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(1)))]
        public double DefaultZoomLevel
        {
            get
            {
                return this.defaultZoomLevelField;
            }
            set
            {
                this.defaultZoomLevelField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(AutoPageFitMode.None)]
        public AutoPageFitMode DefaultFitMode
        {
            get
            {
                return this.defaultFitModeField;
            }
            set
            {
                this.defaultFitModeField = value;
            }
        }
    }
}
