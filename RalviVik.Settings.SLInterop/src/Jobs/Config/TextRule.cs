using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlInclude(typeof(TextVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(TextSystemVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(BarcodeTextVariableRule))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeTextVariableRule))]
    public abstract class TextRule : AtomicRule {
        
        private TextRuleOperands operandField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TextRuleOperands Operand {
            get {
                return this.operandField;
            }
            set {
                this.operandField = value;
                this.RaisePropertyChanged("Operand");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
    }
}
