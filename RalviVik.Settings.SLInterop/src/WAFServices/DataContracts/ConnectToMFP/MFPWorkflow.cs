namespace RalviVik.WAFServices.DataContracts.ConnectToMFP {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=true)]
    public class MFPWorkflow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid guidField;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.Guid organizationGuidField;
        
        private System.Guid webInstanceGuidField;
        
        private System.Guid fileCabinetGuidField;
        
        private System.Collections.ObjectModel.ObservableCollection<System.Guid> assignedDevicesField;
        
        private MFPWorkflowType mFPWorkflowTypeField;
        
        private MFPAuthenticationType mFPAuthenticationTypeField;

        private System.Guid webBasketGUIDField;

        private bool isSettingsReadOnlyField;

        private StoreTarget storeTargetField;

        private System.Guid dialogGUIDField;

        private System.Guid userGUIDField;

        private string passwordField;

        private System.Collections.ObjectModel.ObservableCollection<AssignedMFPInstanceSetting> assignedMFPPrintSettingsField;

        private System.Collections.ObjectModel.ObservableCollection<AssignedMFPInstanceSetting> assignedMFPScanSettingsField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OrganizationGuid {
            get {
                return this.organizationGuidField;
            }
            set {
                this.organizationGuidField = value;
                this.RaisePropertyChanged("OrganizationGuid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WebInstanceGuid {
            get {
                return this.webInstanceGuidField;
            }
            set {
                this.webInstanceGuidField = value;
                this.RaisePropertyChanged("WebInstanceGuid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FileCabinetGuid {
            get {
                return this.fileCabinetGuidField;
            }
            set {
                this.fileCabinetGuidField = value;
                this.RaisePropertyChanged("FileCabinetGuid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("AssignedDevices")]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> AssignedDevices {
            get {
                return this.assignedDevicesField;
            }
            set {
                this.assignedDevicesField = value;
                this.RaisePropertyChanged("AssignedDevices");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFPWorkflowType MFPWorkflowType {
            get {
                return this.mFPWorkflowTypeField;
            }
            set {
                this.mFPWorkflowTypeField = value;
                this.RaisePropertyChanged("MFPWorkflowType");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFPAuthenticationType MFPAuthenticationType {
            get {
                return this.mFPAuthenticationTypeField;
            }
            set {
                this.mFPAuthenticationTypeField = value;
                this.RaisePropertyChanged("MFPAuthenticationType");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WebBasketGUID {
            get {
                return this.webBasketGUIDField;
            }
            set {
                this.webBasketGUIDField = value;
                this.RaisePropertyChanged("WebBasketGUID");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSettingsReadOnly {
            get {
                return this.isSettingsReadOnlyField;
            }
            set {
                this.isSettingsReadOnlyField = value;
                this.RaisePropertyChanged("IsSettingsReadOnly");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StoreTarget StoreTarget {
            get {
                return this.storeTargetField;
            }
            set {
                this.storeTargetField = value;
                this.RaisePropertyChanged("StoreTarget");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DialogGUID {
            get {
                return this.dialogGUIDField;
            }
            set {
                this.dialogGUIDField = value;
                this.RaisePropertyChanged("DialogGUID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGUID {
            get {
                return this.userGUIDField;
            }
            set {
                this.userGUIDField = value;
                this.RaisePropertyChanged("UserGUID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("AssignedMFPPrintSettings")]
        public System.Collections.ObjectModel.ObservableCollection<AssignedMFPInstanceSetting> AssignedMFPPrintSettings {
            get {
                return this.assignedMFPPrintSettingsField;
            }
            set {
                this.assignedMFPPrintSettingsField = value;
                this.RaisePropertyChanged("AssignedMFPPrintSettings");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("AssignedMFPScanSettings")]
        public System.Collections.ObjectModel.ObservableCollection<AssignedMFPInstanceSetting> AssignedMFPScanSettings {
            get {
                return this.assignedMFPScanSettingsField;
            }
            set {
                this.assignedMFPScanSettingsField = value;
                this.RaisePropertyChanged("AssignedMFPScanSettings");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=true)]
    public class AssignedMFPInstanceSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid guidField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
