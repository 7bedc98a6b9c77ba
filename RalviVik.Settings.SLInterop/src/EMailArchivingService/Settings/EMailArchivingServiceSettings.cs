using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.EMailArchivingService.Settings 
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    public partial class EMailArchivingServiceSettings : INotifyPropertyChanged 
    {
        private List<ImapConnection> imapConnectionsField;

        private List<ImportConfiguration> importConfigurationsField;

        [XmlArrayItem(IsNullable = false)]
        [DataMember]
        public List<ImapConnection> ImapConnections {
            get {
                return imapConnectionsField;
            }
            set {
                imapConnectionsField = value;
                RaisePropertyChanged("ImapConnections");
            }
        }

        /// <remarks/>
        [XmlArrayItem(IsNullable = false)]
        [DataMember]
        public List<ImportConfiguration> ImportConfigurations {
            get {
                return importConfigurationsField;
            }
            set {
                importConfigurationsField = value;
                RaisePropertyChanged("ImportConfigurations");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
