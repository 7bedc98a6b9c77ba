namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("BarcodeZoneSource", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class BarcodeZoneSource : ZoneSource {
        
        private SeparatedListItem itemSelectorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeparatedListItem ItemSelector {
            get {
                return this.itemSelectorField;
            }
            set {
                this.itemSelectorField = value;
                RaisePropertyChanged("ItemSelector");
            }
        }
    }
}
