using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [XmlInclude(typeof(OrthogonalDirectedLinkLayouterDefinition))]
    [XmlRoot("", Namespace = "http://dev.vendor.example/settings/grapheditor", IsNullable = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.vendor.example/settings/grapheditor")]
    public class LinkLayouterDefinition
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RuntimeTypeName { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Type RuntimeType
        {
            get;
            internal set;
        }


        public double GetAngle(OrthogonalDirection direction)
        {
            double result = double.NaN;

            switch (direction)
            {
                case OrthogonalDirection.North:
                    result = 0;
                    break;
                case OrthogonalDirection.East:
                    result = 90;
                    break;
                case OrthogonalDirection.South:
                    result = 180;
                    break;
                case OrthogonalDirection.West:
                    result = 270;
                    break;
                default:
                    break;
            }

            return result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.vendor.example/settings/grapheditor")]
    [XmlRoot("", Namespace = "http://dev.vendor.example/settings/grapheditor", IsNullable = true)]
    public class OrthogonalDirectedLinkLayouterDefinition : LinkLayouterDefinition
    {
        private OrthogonalDirection outgoingDirectionField;
        private OrthogonalDirection incomingDirectionField;
        private double outgoingSegmentMinLengthField;
        private double incomingSegmentMinLengthField;
        private double linkToLinkHorizontalMinDistanceField;
        private double linkToLinkVerticalMinDistanceField;
        private double linkToNodeHorizontalMinDistanceField;
        private double linkToNodeVerticalMinDistanceField;
        private double maxSegTranslationDistanceEastField;
        private double maxSegTranslationDistanceSouthField;
        private double maxSegTranslationDistanceWestField;
        private double maxSegTranslationDistanceNorthField;
        private OrthogonalDirection preferredVerticalSegTranslationDirectionField;
        private OrthogonalDirection preferredHorizontalSegTranslationDirectionField;

        public OrthogonalDirectedLinkLayouterDefinition()
        {
            this.outgoingSegmentMinLengthField = ((double)(0));
            this.incomingSegmentMinLengthField = ((double)(0));
            this.linkToLinkHorizontalMinDistanceField = ((double)(0));
            this.linkToLinkVerticalMinDistanceField = ((double)(0));
            this.linkToNodeHorizontalMinDistanceField = ((double)(0));
            this.linkToNodeVerticalMinDistanceField = ((double)(0));
            this.maxSegTranslationDistanceEastField = ((double)(0));
            this.maxSegTranslationDistanceSouthField = ((double)(0));
            this.maxSegTranslationDistanceWestField = ((double)(0));
            this.maxSegTranslationDistanceNorthField = ((double)(0));
            this.preferredVerticalSegTranslationDirectionField = OrthogonalDirection.Undefined;
            this.preferredHorizontalSegTranslationDirectionField = OrthogonalDirection.Undefined;
        }

        public double IncomingAngle
        {
            get
            {
                return this.GetAngle(this.IncomingDirection);
            }
        }

        public double OutgoingAngle
        {
            get
            {
                return this.GetAngle(this.OutgoingDirection);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OrthogonalDirection OutgoingDirection
        {
            get
            {
                return this.outgoingDirectionField;
            }
            set
            {
                this.outgoingDirectionField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OrthogonalDirection IncomingDirection
        {
            get
            {
                return this.incomingDirectionField;
            }
            set
            {
                this.incomingDirectionField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double OutgoingSegmentMinLength
        {
            get
            {
                return this.outgoingSegmentMinLengthField;
            }
            set
            {
                this.outgoingSegmentMinLengthField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double IncomingSegmentMinLength
        {
            get
            {
                return this.incomingSegmentMinLengthField;
            }
            set
            {
                this.incomingSegmentMinLengthField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LinkToLinkHorizontalMinDistance
        {
            get
            {
                return this.linkToLinkHorizontalMinDistanceField;
            }
            set
            {
                this.linkToLinkHorizontalMinDistanceField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LinkToLinkVerticalMinDistance
        {
            get
            {
                return this.linkToLinkVerticalMinDistanceField;
            }
            set
            {
                this.linkToLinkVerticalMinDistanceField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LinkToNodeHorizontalMinDistance
        {
            get
            {
                return this.linkToNodeHorizontalMinDistanceField;
            }
            set
            {
                this.linkToNodeHorizontalMinDistanceField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LinkToNodeVerticalMinDistance
        {
            get
            {
                return this.linkToNodeVerticalMinDistanceField;
            }
            set
            {
                this.linkToNodeVerticalMinDistanceField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double MaxSegTranslationDistanceEast
        {
            get
            {
                return this.maxSegTranslationDistanceEastField;
            }
            set
            {
                this.maxSegTranslationDistanceEastField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double MaxSegTranslationDistanceSouth
        {
            get
            {
                return this.maxSegTranslationDistanceSouthField;
            }
            set
            {
                this.maxSegTranslationDistanceSouthField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double MaxSegTranslationDistanceWest
        {
            get
            {
                return this.maxSegTranslationDistanceWestField;
            }
            set
            {
                this.maxSegTranslationDistanceWestField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double MaxSegTranslationDistanceNorth
        {
            get
            {
                return this.maxSegTranslationDistanceNorthField;
            }
            set
            {
                this.maxSegTranslationDistanceNorthField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(OrthogonalDirection.Undefined)]
        public OrthogonalDirection PreferredVerticalSegTranslationDirection
        {
            get
            {
                return this.preferredVerticalSegTranslationDirectionField;
            }
            set
            {
                this.preferredVerticalSegTranslationDirectionField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(OrthogonalDirection.Undefined)]
        public OrthogonalDirection PreferredHorizontalSegTranslationDirection
        {
            get
            {
                return this.preferredHorizontalSegTranslationDirectionField;
            }
            set
            {
                this.preferredHorizontalSegTranslationDirectionField = value;
            }
        }
    }
}
