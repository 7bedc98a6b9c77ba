namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class FaceSamples : System.ComponentModel.INotifyPropertyChanged {
        
        private FaceSample faceSampleField;
        
        public FaceSamples() {
            this.FaceSample = new FaceSample();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FaceSample FaceSample {
            get {
                return this.faceSampleField;
            }
            set {
                this.faceSampleField = value;
                RaisePropertyChanged("FaceSample");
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
