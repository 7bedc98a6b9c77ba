// Added for 045 (ConversionVisitor.Visit(DecimalValue)): the decimal fixed value the SmartConnect runtime converts,
// missing from this older generated model. It lives here because the visitor base class must know it.
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class DecimalValue : FixedValue {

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
}
