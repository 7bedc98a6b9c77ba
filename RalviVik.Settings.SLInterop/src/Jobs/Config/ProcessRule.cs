namespace RalviVik.Jobs.Config {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RuleGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrRuleGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AndRuleGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AtomicRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateSystemVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericSystemVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextSystemVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextVariableRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeTextVariableRule))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AtomicRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextSystemVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeTextVariableRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RuleGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrRuleGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AndRuleGroup))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=true)]
    public abstract class Rule : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrRuleGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AndRuleGroup))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrRuleGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AndRuleGroup))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=true)]
    public abstract class RuleGroup : Rule {
        
        private System.Collections.ObjectModel.ObservableCollection<Rule> childsField;

        public RuleGroup() {
            this.Childs = new System.Collections.ObjectModel.ObservableCollection<Rule>();
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Rule> Childs {
            get {
                return this.childsField;
            }
            set {
                this.childsField = value;
                this.RaisePropertyChanged("Childs");
            }
        }
    }
}
