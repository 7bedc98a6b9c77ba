namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using RalviVik.WAFServices.DataContracts.Common;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaceSample))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FaceSample))]
    public class FaceSampleMetaData : System.ComponentModel.INotifyPropertyChanged {
        
        private DWRectangle clientAreaField;
        
        private FontSmoothing fontSmoothingField;
        
        private ProcessInformation smartConnectProcessInfoField;
        
        private ProcessInformation remoteProcessInfoField;
        
        private string recognizedTitleField;
        
        private uint horizontalResolutionDpiField;
        
        private uint verticalResolutionDpiField;
        
        private System.DateTime recordingDateField;
        
        private bool recordingDateFieldSpecified;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DWRectangle ClientArea {
            get {
                return this.clientAreaField;
            }
            set {
                this.clientAreaField = value;
                this.RaisePropertyChanged("ClientArea");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FontSmoothing FontSmoothing {
            get {
                return this.fontSmoothingField;
            }
            set {
                this.fontSmoothingField = value;
                this.RaisePropertyChanged("FontSmoothing");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProcessInformation SmartConnectProcessInfo {
            get {
                return this.smartConnectProcessInfoField;
            }
            set {
                this.smartConnectProcessInfoField = value;
                this.RaisePropertyChanged("SmartConnectProcessInfo");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProcessInformation RemoteProcessInfo {
            get {
                return this.remoteProcessInfoField;
            }
            set {
                this.remoteProcessInfoField = value;
                this.RaisePropertyChanged("RemoteProcessInfo");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecognizedTitle {
            get {
                return this.recognizedTitleField;
            }
            set {
                this.recognizedTitleField = value;
                this.RaisePropertyChanged("RecognizedTitle");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint HorizontalResolutionDpi {
            get {
                return this.horizontalResolutionDpiField;
            }
            set {
                this.horizontalResolutionDpiField = value;
                this.RaisePropertyChanged("HorizontalResolutionDpi");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint VerticalResolutionDpi {
            get {
                return this.verticalResolutionDpiField;
            }
            set {
                this.verticalResolutionDpiField = value;
                this.RaisePropertyChanged("VerticalResolutionDpi");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RecordingDate {
            get {
                return this.recordingDateField;
            }
            set {
                this.recordingDateField = value;
                this.RaisePropertyChanged("RecordingDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecordingDateSpecified {
            get {
                return this.recordingDateFieldSpecified;
            }
            set {
                this.recordingDateFieldSpecified = value;
                this.RaisePropertyChanged("RecordingDateSpecified");
            }
        }

#region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
#endregion
    }
}
