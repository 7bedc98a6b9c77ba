using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
	public class IndexEnhancementResultlistConfig : IndexEnhancementTargetConfig {
        
        private bool showExtraButtonInViewerField;
        
        private bool showExtraButtonInViewerFieldSpecified;
        
        private bool showInfoboxField;
        
        private bool showInfoboxFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
		[System.Runtime.Serialization.DataMemberAttribute()]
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
		[System.Runtime.Serialization.DataMemberAttribute()]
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
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShowInfobox {
            get {
                return this.showInfoboxField;
            }
            set {
                this.showInfoboxField = value;
                this.RaisePropertyChanged("ShowInfobox");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[DataMember]
		public bool ShowInfoboxSpecified {
            get {
                return this.showInfoboxFieldSpecified;
            }
            set {
                this.showInfoboxFieldSpecified = value;
                this.RaisePropertyChanged("ShowInfoboxSpecified");
            }
        }
    }
}
