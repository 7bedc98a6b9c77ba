using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
	public class IndexEnhancementBasketConfig : IndexEnhancementTargetConfig {
        
        private bool showExtraButtonInViewerField;
        
        private bool showExtraButtonInViewerFieldSpecified;
        
        private bool showStoreDialogField;
        
        private bool showStoreDialogFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
		[DataMember]
		public bool ShowExtraButtonInViewer {
            get {
                return this.showExtraButtonInViewerField;
            }
            set {
                this.showExtraButtonInViewerField = value;
                this.RaisePropertyChanged("ShowExtraButtonInViewer");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[DataMember]
		public bool ShowExtraButtonInViewerSpecified {
            get {
                return this.showExtraButtonInViewerFieldSpecified;
            }
            set {
                this.showExtraButtonInViewerFieldSpecified = value;
                this.RaisePropertyChanged("ShowExtraButtonInViewerSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
		[DataMember]
		public bool ShowStoreDialog {
            get {
                return this.showStoreDialogField;
            }
            set {
                this.showStoreDialogField = value;
                this.RaisePropertyChanged("ShowStoreDialog");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[DataMember]
		public bool ShowStoreDialogSpecified {
            get {
                return this.showStoreDialogFieldSpecified;
            }
            set {
                this.showStoreDialogFieldSpecified = value;
                this.RaisePropertyChanged("ShowStoreDialogSpecified");
            }
        }
    }
}
