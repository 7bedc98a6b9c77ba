namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;

    /// <summary>
    /// Notification settings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Changed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Function))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEmpty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaryCondition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ends))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Begins))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contains))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MoreOrEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(More))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Less))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LessOrEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Different))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Equal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Empty))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Empty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Changed))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Function))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotEmpty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BinaryCondition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Ends))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Begins))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Contains))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MoreOrEqual))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(More))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Less))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LessOrEqual))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Different))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotEqual))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Equal))]
    public abstract class FieldCondition
    {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
