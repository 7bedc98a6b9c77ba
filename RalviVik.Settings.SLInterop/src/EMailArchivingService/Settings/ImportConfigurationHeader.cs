namespace RalviVik.EMailArchivingService.Settings {
    using RalviVik.WAFServices.DataContracts;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImportConfigurationHeader : ConfigurationHeader {
        
        public override bool IsSuitedToQuery(IDWQuery query) {
            bool result = base.IsSuitedToQuery(query);
            ImportConfigurationQuery importConfigurationQuery = query as ImportConfigurationQuery;
            if (importConfigurationQuery == null) return result;

            result &= importConfigurationQuery.Active.HasValue
                ? importConfigurationQuery.Active.Value == this.Active
                : true;

            return result;
        }
    }
    
    /// <summary>
    /// The mail filter of an import configuration; it carries no conditions of its own, so two filters are equal.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImportConfigurationFilter : System.ComponentModel.INotifyPropertyChanged {
        
        public override bool Equals(object obj) {
            return obj != null && obj.GetType() == this.GetType();
        }

        public override int GetHashCode() {
            return this.GetType().GetHashCode();
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
