namespace RalviVik.Jobs.Config {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("MetaGroupDef", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class MetaGroupDef : MetaElementDef {
        
        private ObservableCollection<MetaElementDef> itemsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Item", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<MetaElementDef> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                RaisePropertyChanged("Items");
            }
        }
    }
}
