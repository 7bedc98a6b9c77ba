using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class NodeTypeDefinition : ElementTypeDefinition {
        
        private double defaultWidthField;
        
        private double defaultHeightField;
        
        private double minWidthField;
        
        private double minHeightField;
        
        private double placementOffsetXField;
        
        private double placementOffsetYField;
        
        private double positionOffsetXField;
        
        private double positionOffsetYField;
        
        private string linkStubTypeDefKeyField;
        
        private LinkAlignment linkStubAlignmentField;
        
        private CompositeNodeType compositeTypeField;
        
        private ChildNodeType childTypeField;
        
        private bool deleteWhenLastChildIsDeletedField;

        private bool deleteWhenLastChildIsDeletedFieldSpecified;

        private bool deleteChildsWhenDeletedField;

        private bool deleteChildsWhenDeletedFieldSpecified;
        
        public NodeTypeDefinition() {
            this.defaultWidthField = 0D;
            this.defaultHeightField = 0D;
            this.minWidthField = 9D;
            this.minHeightField = 9D;
            this.placementOffsetXField = 0D;
            this.placementOffsetYField = 0D;
            this.positionOffsetXField = 0D;
            this.positionOffsetYField = 0D;
            this.linkStubAlignmentField = LinkAlignment.TopRight;
            this.compositeTypeField = CompositeNodeType.None;
            this.childTypeField = ChildNodeType.None;
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DefaultWidth {
            get {
                return this.defaultWidthField;
            }
            set {
                this.defaultWidthField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DefaultHeight {
            get {
                return this.defaultHeightField;
            }
            set {
                this.defaultHeightField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(9D)]
        public double MinWidth {
            get {
                return this.minWidthField;
            }
            set {
                this.minWidthField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(9D)]
        public double MinHeight {
            get {
                return this.minHeightField;
            }
            set {
                this.minHeightField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double PlacementOffsetX {
            get {
                return this.placementOffsetXField;
            }
            set {
                this.placementOffsetXField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double PlacementOffsetY {
            get {
                return this.placementOffsetYField;
            }
            set {
                this.placementOffsetYField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double PositionOffsetX {
            get {
                return this.positionOffsetXField;
            }
            set {
                this.positionOffsetXField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double PositionOffsetY {
            get {
                return this.positionOffsetYField;
            }
            set {
                this.positionOffsetYField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string LinkStubTypeDefKey {
            get {
                return this.linkStubTypeDefKeyField;
            }
            set {
                this.linkStubTypeDefKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LinkAlignment.TopRight)]
        public LinkAlignment LinkStubAlignment {
            get {
                return this.linkStubAlignmentField;
            }
            set {
                this.linkStubAlignmentField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CompositeNodeType.None)]
        public CompositeNodeType CompositeType {
            get {
                return this.compositeTypeField;
            }
            set {
                this.compositeTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ChildNodeType.None)]
        public ChildNodeType ChildType {
            get {
                return this.childTypeField;
            }
            set {
                this.childTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool DeleteWhenLastChildIsDeleted {
            get {
                return this.deleteWhenLastChildIsDeletedField;
            }
            set {
                this.deleteWhenLastChildIsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DeleteWhenLastChildIsDeletedSpecified {
            get {
                return this.deleteWhenLastChildIsDeletedFieldSpecified;
            }
            set {
                this.deleteWhenLastChildIsDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool DeleteChildsWhenDeleted {
            get {
                return this.deleteChildsWhenDeletedField;
            }
            set {
                this.deleteChildsWhenDeletedField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DeleteChildsWhenDeletedSpecified {
            get {
                return this.deleteChildsWhenDeletedFieldSpecified;
            }
            set {
                this.deleteChildsWhenDeletedFieldSpecified = value;
            }
        }
    }
}
