namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(ListZoneSource))]
    [KnownType(typeof(ItemZoneSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneSource))]
    public abstract class ZoneSource : ConnectionSource {
        private string m_ParsedText;
        
        private SimpleNumberFormatDescription numberFormatDescriptionField;
        
        private DateFormatString dateTimeFormatField;
        
        private System.Guid zoneDefGuidField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ParsedText {
            get {
                return this.m_ParsedText;
            }
            set {
                this.m_ParsedText = value;
                this.RaisePropertyChanged("ParsedText");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleNumberFormatDescription NumberFormatDescription {
            get {
                return this.numberFormatDescriptionField;
            }
            set {
                this.numberFormatDescriptionField = value;
                this.RaisePropertyChanged("NumberFormatDescription");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateFormatString DateTimeFormat {
            get {
                return this.dateTimeFormatField;
            }
            set {
                this.dateTimeFormatField = value;
                this.RaisePropertyChanged("DateTimeFormat");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ZoneDefGuid {
            get {
                return this.zoneDefGuidField;
            }
            set {
                this.zoneDefGuidField = value;
                this.RaisePropertyChanged("ZoneDefGuid");
            }
        }
        
        /// <param name="visitor">Visitor</param>
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
