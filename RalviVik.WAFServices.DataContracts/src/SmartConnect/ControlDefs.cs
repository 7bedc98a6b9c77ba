using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class ControlDefs : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<ControlDef> controlDefField;
        
        [XmlElementAttribute("ControlDef")]
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ControlDef> ControlDef {
            get {
                return this.controlDefField;
            }
            set {
                this.controlDefField = value;
                this.RaisePropertyChanged("ControlDef");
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
