namespace RalviVik.EMailArchivingService.Settings {
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class RalviVikUserConnection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string impersonateNameField;
        
        private string loginTokenField;

        private string platformServiceLogonURLField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImpersonateName {
            get {
                return this.impersonateNameField;
            }
            set {
                this.impersonateNameField = value;
                this.RaisePropertyChanged("ImpersonateName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginToken {
            get {
                return this.loginTokenField;
            }
            set {
                this.loginTokenField = value;
                this.RaisePropertyChanged("LoginToken");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PlatformServiceLogonURL {
            get {
                return this.platformServiceLogonURLField;
            }
            set {
                this.platformServiceLogonURLField = value;
                this.RaisePropertyChanged("PlatformServiceLogonURL");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
