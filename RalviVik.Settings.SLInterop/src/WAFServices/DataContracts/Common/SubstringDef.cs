namespace RalviVik.WAFServices.DataContracts.Common
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparatedListItemRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstringBefore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstringAfter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstringBetween))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstringAt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparatedListItem))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparatedListItemRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubstringAt))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubstringBetween))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubstringAfter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubstringBefore))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparatedListItem))]
    public abstract class SubstringDef : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class SubstringBefore : SubstringDef {
        
        private string postfixField;
        
        private int charCountField;
        
        public SubstringBefore() {
            this.charCountField = -1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postfix {
            get {
                return this.postfixField;
            }
            set {
                this.postfixField = value;
                this.RaisePropertyChanged("Postfix");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CharCount {
            get {
                return this.charCountField;
            }
            set {
                this.charCountField = value;
                this.RaisePropertyChanged("CharCount");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class SubstringAfter : SubstringDef {
        
        private string prefixField;
        
        private int charCountField;
        
        public SubstringAfter() {
            this.charCountField = -1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
                this.RaisePropertyChanged("Prefix");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CharCount {
            get {
                return this.charCountField;
            }
            set {
                this.charCountField = value;
                this.RaisePropertyChanged("CharCount");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class SubstringBetween : SubstringDef {
        
        private string prefixField;
        
        private string postfixField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
                this.RaisePropertyChanged("Prefix");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postfix {
            get {
                return this.postfixField;
            }
            set {
                this.postfixField = value;
                this.RaisePropertyChanged("Postfix");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class SubstringAt : SubstringDef {
        
        private int charIndexField;
        
        private int charCountField;
        
        public SubstringAt() {
            this.charCountField = -1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CharIndex {
            get {
                return this.charIndexField;
            }
            set {
                this.charIndexField = value;
                this.RaisePropertyChanged("CharIndex");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CharCount {
            get {
                return this.charCountField;
            }
            set {
                this.charCountField = value;
                this.RaisePropertyChanged("CharCount");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparatedListItemRange))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparatedListItemRange))]
    public class SeparatedListItem : SubstringDef {
        
        private string infixField;
        
        private int itemIndexField;
        
        public SeparatedListItem() {
            this.itemIndexField = 0;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Infix {
            get {
                return this.infixField;
            }
            set {
                this.infixField = value;
                this.RaisePropertyChanged("Infix");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ItemIndex {
            get {
                return this.itemIndexField;
            }
            set {
                this.itemIndexField = value;
                this.RaisePropertyChanged("ItemIndex");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class SeparatedListItemRange : SeparatedListItem {
        
        private int itemCountField;
        
        public SeparatedListItemRange() {
            this.itemCountField = -1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ItemCount {
            get {
                return this.itemCountField;
            }
            set {
                this.itemCountField = value;
                this.RaisePropertyChanged("ItemCount");
            }
        }
    }
}
