using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlInclude(typeof(TextRule))]
    [System.Xml.Serialization.XmlInclude(typeof(TextVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(TextSystemVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(BarcodeTextVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(NumericRule))]
    [System.Xml.Serialization.XmlInclude(typeof(NumericVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(NumericSystemVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(DateRule))]
    [System.Xml.Serialization.XmlInclude(typeof(DateVariableRule))]
    [System.Xml.Serialization.XmlInclude(typeof(DateSystemVariableRule))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeTextVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateSystemVariableRule))]
    public abstract class AtomicRule : Rule {
    }
}
