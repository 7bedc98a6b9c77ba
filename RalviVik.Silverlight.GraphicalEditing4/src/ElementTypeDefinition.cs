using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [DebuggerStepThrough()]
    [GeneratedCode("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlInclude(typeof(NodeTypeDefinition))]
    [XmlInclude(typeof(LinkTypeDefinition))]
    [XmlRoot(Namespace = "http://dev.editor.example/settings/grapheditor", IsNullable = true)]
    [XmlType(Namespace = "http://dev.editor.example/settings/grapheditor")]
    public abstract class ElementTypeDefinition : TypeDefinition
    {
        public ElementTypeDefinition() : base()
        {
            minInstancesInGraphField = 0;
            maxInstancesInGraphField = 1000000;
            
            minInstancesInModelField = 0;
            maxInstancesInModelField = 1000000;

            hostTypeField = DrawingHostType.InternalElement;
            
            zLevelField = 0;
            isSelectableField = true;
        }

        private int minInstancesInGraphField;
        
        private int maxInstancesInGraphField;
        
        private int minInstancesInModelField;

        private int maxInstancesInModelField;
        
        private DrawingHostType hostTypeField;
        
        private int zLevelField;

        private bool isSelectableField;

        [XmlAttribute()]
        [DefaultValue(0)]
        public int MinInstancesInGraph
        {
            get { return this.minInstancesInGraphField; }
            set { this.minInstancesInGraphField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(1000000)]
        public int MaxInstancesInGraph
        {
            get { return this.maxInstancesInGraphField; }
            set { this.maxInstancesInGraphField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(0)]
        public int MinInstancesInModel
        {
            get { return this.minInstancesInModelField; }
            set { this.minInstancesInModelField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(1000000)]
        public int MaxInstancesInModel
        {
            get { return this.maxInstancesInModelField; }
            set { this.maxInstancesInModelField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(DrawingHostType.InternalElement)]
        public DrawingHostType HostType
        {
            get { return this.hostTypeField; }
            set { this.hostTypeField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(0)]
        public int ZLevel
        {
            get { return this.zLevelField; }
            set { this.zLevelField = value; }
        }

        [XmlAttribute()]
        [DefaultValue(true)]
        public bool IsSelectable
        {
            get { return this.isSelectableField; }
            set { this.isSelectableField = value; }
        }
    }
}
