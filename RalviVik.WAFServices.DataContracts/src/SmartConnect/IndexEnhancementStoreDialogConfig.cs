using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Runtime.Serialization;


namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
	public class IndexEnhancementStoreDialogConfig : IndexEnhancementTargetConfig {
        
        private IndexEnhancementTargetDialogAction actionField;
        
        public IndexEnhancementStoreDialogConfig() {
            this.actionField = RalviVik.WAFServices.DataContracts.SmartConnect.IndexEnhancementTargetDialogAction.None;
        }
        
        [System.ComponentModel.DefaultValueAttribute(IndexEnhancementTargetDialogAction.None)]
		[DataMember]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public IndexEnhancementTargetDialogAction Action
		{
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
                this.RaisePropertyChanged("Action");
            }
        }
    }
}
