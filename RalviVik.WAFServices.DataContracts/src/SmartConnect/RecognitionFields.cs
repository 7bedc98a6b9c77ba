using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [GeneratedCode("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThrough()]
    [XmlType(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRoot(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class RecognitionFields : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<RecognitionField> fieldField;
        
        [XmlElement("Field")]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<RecognitionField> Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                RaisePropertyChanged("Field");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <remarks>
        /// If no handler is attached to the PropertyChanged event, this method does nothing.
        /// </remarks>
        /// <param name="propertyName">
        /// The property name for the event arguments.
        /// </param>
        protected void RaisePropertyChanged(string propertyName) {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
