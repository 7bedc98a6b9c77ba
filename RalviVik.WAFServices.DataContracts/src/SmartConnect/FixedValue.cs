using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [DebuggerStepThrough()]
    [XmlInclude(typeof(DateValue))]
    [XmlInclude(typeof(NumericValue))]
    [XmlInclude(typeof(StringValue))]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [KnownType(typeof(DateValue))]
    [KnownType(typeof(NumericValue))]
    [KnownType(typeof(StringValue))]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public abstract class FixedValue : ConnectionSource {
        
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class StringValue : FixedValue {
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class NumericValue : FixedValue {
        
        private decimal valueField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class DateValue : FixedValue {
        
        private System.DateTime valueField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public System.DateTime Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
