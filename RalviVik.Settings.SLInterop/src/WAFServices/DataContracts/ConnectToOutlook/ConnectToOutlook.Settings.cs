namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("CONNECTtoOutlookSettings", Namespace = "http://settings.example/connecttooutlook", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class CONNECTtoOutlookSettings : object, System.ComponentModel.INotifyPropertyChanged
    {

        private System.Collections.ObjectModel.ObservableCollection<Configuration> configurationsField;

        private QuickAccessSettings quickAccessSettingsField;

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<Configuration> Configurations
        {
            get
            {
                return this.configurationsField;
            }
            set
            {
                this.configurationsField = value;
                this.RaisePropertyChanged("Configurations");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public QuickAccessSettings QuickAccessSettings
        {
            get
            {
                return this.quickAccessSettingsField;
            }
            set
            {
                this.quickAccessSettingsField = value;
                this.RaisePropertyChanged("QuickAccessSettings");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("Configuration", Namespace = "http://settings.example/connecttooutlook", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class Configuration : object, System.ComponentModel.INotifyPropertyChanged, IDWHeaderSetting<OutlookConfigurationHeader>, IDWQuerySetting
    {

        private OutlookConfigurationHeader headerField;

        private ConfigurationFileCabinet fileCabinetField;

        private DocumentFormats documentConversionField;

        private ArchivingModes archivingModeField;

        private ArchivingOptions archivingOptionsField;

        private ConfigurationFilter filterField;

        private bool stateField;

        private bool createOutlookFolderField;

        private string outlookFolderNameField;

        private EMailType archiveMailTypeField;

        private string ralviVikOrganizationField;

        private LoginMethod loginMethodField;

        private string outlookCategoriesField;

        private string impersonateNameField;

        private string dWUserNameField;

        private string dWPasswordField;

        private bool useZugferdImportConfigurationField;

        private System.Guid zugferdImportConfigurationGUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public OutlookConfigurationHeader Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public ConfigurationFileCabinet FileCabinet
        {
            get
            {
                return this.fileCabinetField;
            }
            set
            {
                this.fileCabinetField = value;
                this.RaisePropertyChanged("FileCabinet");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public DocumentFormats DocumentConversion
        {
            get
            {
                return this.documentConversionField;
            }
            set
            {
                this.documentConversionField = value;
                this.RaisePropertyChanged("DocumentConversion");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public ArchivingModes ArchivingMode
        {
            get
            {
                return this.archivingModeField;
            }
            set
            {
                this.archivingModeField = value;
                this.RaisePropertyChanged("ArchivingMode");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public ArchivingOptions ArchivingOptions
        {
            get
            {
                return this.archivingOptionsField;
            }
            set
            {
                this.archivingOptionsField = value;
                this.RaisePropertyChanged("ArchivingOptions");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public ConfigurationFilter Filter
        {
            get
            {
                return this.filterField;
            }
            set
            {
                this.filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CreateOutlookFolder
        {
            get
            {
                return this.createOutlookFolderField;
            }
            set
            {
                this.createOutlookFolderField = value;
                this.RaisePropertyChanged("CreateOutlookFolder");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OutlookFolderName
        {
            get
            {
                return this.outlookFolderNameField;
            }
            set
            {
                this.outlookFolderNameField = value;
                this.RaisePropertyChanged("OutlookFolderName");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public EMailType ArchiveMailType
        {
            get
            {
                return this.archiveMailTypeField;
            }
            set
            {
                this.archiveMailTypeField = value;
                this.RaisePropertyChanged("ArchiveMailType");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RalviVikOrganization
        {
            get
            {
                return this.ralviVikOrganizationField;
            }
            set
            {
                this.ralviVikOrganizationField = value;
                this.RaisePropertyChanged("RalviVikOrganization");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public LoginMethod LoginMethod
        {
            get
            {
                return this.loginMethodField;
            }
            set
            {
                this.loginMethodField = value;
                this.RaisePropertyChanged("LoginMethod");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string OutlookCategories
        {
            get
            {
                return this.outlookCategoriesField;
            }
            set
            {
                this.outlookCategoriesField = value;
                this.RaisePropertyChanged("OutlookCategories");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpersonateName
        {
            get
            {
                return this.impersonateNameField;
            }
            set
            {
                this.impersonateNameField = value;
                this.RaisePropertyChanged("ImpersonateName");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DWUserName
        {
            get
            {
                return this.dWUserNameField;
            }
            set
            {
                this.dWUserNameField = value;
                this.RaisePropertyChanged("DWUserName");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DWPassword
        {
            get
            {
                return this.dWPasswordField;
            }
            set
            {
                this.dWPasswordField = value;
                this.RaisePropertyChanged("DWPassword");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseZugferdImportConfiguration
        {
            get
            {
                return this.useZugferdImportConfigurationField;
            }
            set
            {
                this.useZugferdImportConfigurationField = value;
                this.RaisePropertyChanged("UseZugferdImportConfiguration");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ZugferdImportConfigurationGUID
        {
            get
            {
                return this.zugferdImportConfigurationGUIDField;
            }
            set
            {
                this.zugferdImportConfigurationGUIDField = value;
                this.RaisePropertyChanged("ZugferdImportConfigurationGUID");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public bool IsSuitedToQuery(IDWQuery query)
        {
            return this.Header.IsSuitedToQuery(query);
        }

        public override string ToString()
        {
            return string.Format("Connect to Outlook \n    Header:\n        {0}", this.Header);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("OutlookConfigurationHeader", Namespace = "http://settings.example/connecttooutlook", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class OutlookConfigurationHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader
    {
        private string descriptionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        public override string ToString()
        {
            return string.Format("Connect to Outlook {0}", base.ToString());
        }

        public override bool IsSuitedToQuery(IDWQuery query)
        {
            var suited = base.IsSuitedToQuery(query);
            var queryForOutlook = query as ConnectToOutlookQuery;
            if(queryForOutlook == null)
                return suited;

            return suited;
        }

    }

      
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("FileCabinet", Namespace="http://settings.example/connecttooutlook", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class FileCabinet : object, System.ComponentModel.INotifyPropertyChanged {
    

    private System.Guid gUIDField;
    
    private bool showStoreDialogField;
    
    private System.Guid storeDialogGUIDField;
    
    private bool promptPerEMailField;
    
    private System.Guid webBasketGUIDField;
    
    private bool useDefaultWebBasketField;


        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
                this.RaisePropertyChanged("GUID");
            }
        }

    [System.Runtime.Serialization.DataMemberAttribute]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ShowStoreDialog {
        get {
            return this.showStoreDialogField;
        }
        set {
            this.showStoreDialogField = value;
            this.RaisePropertyChanged("ShowStoreDialog");
        }
    }

    [System.Runtime.Serialization.DataMemberAttribute]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Guid StoreDialogGUID {
        get {
            return this.storeDialogGUIDField;
        }
        set {
            this.storeDialogGUIDField = value;
            this.RaisePropertyChanged("StoreDialogGUID");
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.Runtime.Serialization.DataMemberAttribute]
    public bool PromptPerEMail {
        get {
            return this.promptPerEMailField;
        }
        set {
            this.promptPerEMailField = value;
            this.RaisePropertyChanged("PromptPerEMail");
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.Runtime.Serialization.DataMemberAttribute]
    public System.Guid WebBasketGUID {
        get {
            return this.webBasketGUIDField;
        }
        set {
            this.webBasketGUIDField = value;
            this.RaisePropertyChanged("WebBasketGUID");
        }
    }

    [System.Runtime.Serialization.DataMemberAttribute]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool UseDefaultWebBasket {
        get {
            return this.useDefaultWebBasketField;
        }
        set {
            this.useDefaultWebBasketField = value;
            this.RaisePropertyChanged("UseDefaultWebBasket");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://settings.example/connecttooutlook")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class ConfigurationFileCabinet : FileCabinet {
        
        private System.Collections.ObjectModel.ObservableCollection<IndexField> indexFieldsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<IndexField> IndexFields {
            get {
                return this.indexFieldsField;
            }
            set {
                this.indexFieldsField = value;
                this.RaisePropertyChanged("IndexFields");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://settings.example/connecttooutlook")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class ConfigurationFilter : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string filterSettingsField;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string FilterSettings
        {
            get
            {
                return this.filterSettingsField;
            }
            set
            {
                this.filterSettingsField = value;
                this.RaisePropertyChanged("FilterSettings");
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("QuickAccessSettings", Namespace = "http://settings.example/connecttooutlook", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class QuickAccessSettings : object, System.ComponentModel.INotifyPropertyChanged
    {

        private System.Collections.ObjectModel.ObservableCollection<QuickAccessSetting> quickAccessSettingField;

        [System.Xml.Serialization.XmlElementAttribute("QuickAccessSetting")]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<QuickAccessSetting> QuickAccessSetting
        {
            get
            {
                return this.quickAccessSettingField;
            }
            set
            {
                this.quickAccessSettingField = value;
                this.RaisePropertyChanged("QuickAccessSetting");
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
      
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://settings.example/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute("QuickAccessSetting", Namespace = "http://settings.example/connecttooutlook", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://settings.example/connecttooutlook")]
    public class QuickAccessSetting : object, System.ComponentModel.INotifyPropertyChanged, IDWHeaderSetting<QuickAccessSettingHeader>, IDWQuerySetting
    {

        private QuickAccessSettingHeader headerField;

        private System.Collections.ObjectModel.ObservableCollection<QueryField> queryFieldsField;

        private string webClientURLField;

        private string integrationIdentifierField;

        private WebClientIntegrationType integrationTypeField;

        private bool integrationTypeFieldSpecified;

        private string searchQueryField;

        private System.Guid fileCabinetGUIDField;

        private System.Guid resultListGUIDField;

        private System.Guid taskListGUIDField;

        private bool trustedLoginField;

        private bool trustedLoginFieldSpecified;

        private QuickAccessSettingQueryFieldOperator queryFieldOperatorField;

        private bool queryFieldOperatorFieldSpecified;

        [System.Runtime.Serialization.DataMemberAttribute]
        public QuickAccessSettingHeader Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<QueryField> QueryFields
        {
            get
            {
                return this.queryFieldsField;
            }
            set
            {
                this.queryFieldsField = value;
                this.RaisePropertyChanged("QueryFields");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebClientURL
        {
            get
            {
                return this.webClientURLField;
            }
            set
            {
                this.webClientURLField = value;
                this.RaisePropertyChanged("WebClientURL");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IntegrationIdentifier
        {
            get
            {
                return this.integrationIdentifierField;
            }
            set
            {
                this.integrationIdentifierField = value;
                this.RaisePropertyChanged("IntegrationIdentifier");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public WebClientIntegrationType IntegrationType
        {
            get
            {
                return this.integrationTypeField;
            }
            set
            {
                this.integrationTypeField = value;
                this.RaisePropertyChanged("IntegrationType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IntegrationTypeSpecified
        {
            get
            {
                return this.integrationTypeFieldSpecified;
            }
            set
            {
                this.integrationTypeFieldSpecified = value;
                this.RaisePropertyChanged("IntegrationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SearchQuery
        {
            get
            {
                return this.searchQueryField;
            }
            set
            {
                this.searchQueryField = value;
                this.RaisePropertyChanged("SearchQuery");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid FileCabinetGUID
        {
            get
            {
                return this.fileCabinetGUIDField;
            }
            set
            {
                this.fileCabinetGUIDField = value;
                this.RaisePropertyChanged("FileCabinetGUID");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ResultListGUID
        {
            get
            {
                return this.resultListGUIDField;
            }
            set
            {
                this.resultListGUIDField = value;
                this.RaisePropertyChanged("ResultListGUID");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid TaskListGUID
        {
            get
            {
                return this.taskListGUIDField;
            }
            set
            {
                this.taskListGUIDField = value;
                this.RaisePropertyChanged("TaskListGUID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TrustedLogin
        {
            get
            {
                return this.trustedLoginField;
            }
            set
            {
                this.trustedLoginField = value;
                this.RaisePropertyChanged("TrustedLogin");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TrustedLoginSpecified
        {
            get
            {
                return this.trustedLoginFieldSpecified;
            }
            set
            {
                this.trustedLoginFieldSpecified = value;
                this.RaisePropertyChanged("TrustedLoginSpecified");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QuickAccessSettingQueryFieldOperator QueryFieldOperator
        {
            get
            {
                return this.queryFieldOperatorField;
            }
            set
            {
                this.queryFieldOperatorField = value;
                this.RaisePropertyChanged("QueryFieldOperator");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool QueryFieldOperatorSpecified
        {
            get
            {
                return this.queryFieldOperatorFieldSpecified;
            }
            set
            {
                this.queryFieldOperatorFieldSpecified = value;
                this.RaisePropertyChanged("QueryFieldOperatorSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public bool IsSuitedToQuery(IDWQuery query)
        {
            return this.Header.IsSuitedToQuery(query);
        }

        public override string ToString()
        {
            return string.Format("Connect to Outlook Quick access \n    Header:\n        {0}", this.Header);
        }
    }
}
