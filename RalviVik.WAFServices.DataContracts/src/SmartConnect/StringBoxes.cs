using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/recognition/base")]
	public class StringBoxes : object, INotifyPropertyChanged {
        
        private ObservableCollection<StringBox> stringBoxField;

		[DataMember]
        [XmlElement("StringBox")]
        public ObservableCollection<StringBox> StringBox {
            get {
                return this.stringBoxField;
            }
			set {
                this.stringBoxField = value;
                this.RaisePropertyChanged("StringBox");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
