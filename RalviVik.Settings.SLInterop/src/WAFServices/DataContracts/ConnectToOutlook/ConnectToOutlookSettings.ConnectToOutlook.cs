using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class QuickAccessSettingHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader {
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        public override string ToString()
        {
            return String.Format("Connect to Outlook Quick Access {0}", base.ToString());
        }

        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool other = base.IsSuitedToQuery(query);
            ConnectToOutlookQuickAccessQuery cQuery = query as ConnectToOutlookQuickAccessQuery;
            if (cQuery == null)
                return other;

            return other;
        }
    }
 
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class AddressBookProvider : FieldDataProvider {
        
        private ContactItemProperty addressBookFieldField;
        
        private string queryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public ContactItemProperty AddressBookField {
            get {
                return this.addressBookFieldField;
            }
            set {
                this.addressBookFieldField = value;
                this.RaisePropertyChanged("AddressBookField");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
                this.RaisePropertyChanged("Query");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class RalviVikDALProvider : FieldDataProvider {
        
        private string dBConnectionNameField;
        
        private DALDriverType driverField;
        
        private bool driverFieldSpecified;
        
        private string serverField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string databaseField;
        
        private bool trustedLoginField;
        
        private bool trustedLoginFieldSpecified;
        
        private string userNameField;
        
        private string passwordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string DBConnectionName {
            get {
                return this.dBConnectionNameField;
            }
            set {
                this.dBConnectionNameField = value;
                this.RaisePropertyChanged("DBConnectionName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public DALDriverType Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
                this.RaisePropertyChanged("Driver");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool DriverSpecified {
            get {
                return this.driverFieldSpecified;
            }
            set {
                this.driverFieldSpecified = value;
                this.RaisePropertyChanged("DriverSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
                this.RaisePropertyChanged("Server");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
                this.RaisePropertyChanged("Port");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool PortSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
                this.RaisePropertyChanged("PortSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Database {
            get {
                return this.databaseField;
            }
            set {
                this.databaseField = value;
                this.RaisePropertyChanged("Database");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public bool TrustedLogin {
            get {
                return this.trustedLoginField;
            }
            set {
                this.trustedLoginField = value;
                this.RaisePropertyChanged("TrustedLogin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool TrustedLoginSpecified {
            get {
                return this.trustedLoginFieldSpecified;
            }
            set {
                this.trustedLoginFieldSpecified = value;
                this.RaisePropertyChanged("TrustedLoginSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class PredefinedValueProvider : FieldDataProvider {
        
        private RalviVik.WAFServices.DataContracts.Common.DWSystemVariableName predefinedFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public RalviVik.WAFServices.DataContracts.Common.DWSystemVariableName PredefinedField {
            get {
                return this.predefinedFieldField;
            }
            set {
                this.predefinedFieldField = value;
                this.RaisePropertyChanged("PredefinedField");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class EMailFieldProvider : FieldDataProvider {
        
        private MailItemProperty eMailFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public MailItemProperty EMailField {
            get {
                return this.eMailFieldField;
            }
            set {
                this.eMailFieldField = value;
                this.RaisePropertyChanged("EMailField");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class FileCabinetFieldProvider : FieldDataProvider {
        
        private System.Collections.ObjectModel.ObservableCollection<QueryField> queryFieldsField;
        
        private System.Guid fileCabinetGUIDField;
        
        private string fieldDBNameField;
        
        private FileCabinetFieldProviderQueryFieldOperator queryFieldOperatorField;
        
        private string fileCabinetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<QueryField> QueryFields {
            get {
                return this.queryFieldsField;
            }
            set {
                this.queryFieldsField = value;
                this.RaisePropertyChanged("QueryFields");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public System.Guid FileCabinetGUID {
            get {
                return this.fileCabinetGUIDField;
            }
            set {
                this.fileCabinetGUIDField = value;
                this.RaisePropertyChanged("FileCabinetGUID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string FieldDBName {
            get {
                return this.fieldDBNameField;
            }
            set {
                this.fieldDBNameField = value;
                this.RaisePropertyChanged("FieldDBName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public FileCabinetFieldProviderQueryFieldOperator QueryFieldOperator {
            get {
                return this.queryFieldOperatorField;
            }
            set {
                this.queryFieldOperatorField = value;
                this.RaisePropertyChanged("QueryFieldOperator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string FileCabinet {
            get {
                return this.fileCabinetField;
            }
            set {
                this.fileCabinetField = value;
                this.RaisePropertyChanged("FileCabinet");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class FixedValueProvider : FieldDataProvider {
        
        private string fixedValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string FixedValue {
            get {
                return this.fixedValueField;
            }
            set {
                this.fixedValueField = value;
                this.RaisePropertyChanged("FixedValue");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class FolderLevelProvider : FieldDataProvider {
        
        private int folderLevelField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public int FolderLevel {
            get {
                return this.folderLevelField;
            }
            set {
                this.folderLevelField = value;
                this.RaisePropertyChanged("FolderLevel");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class SQLQueryProvider : FieldDataProvider {
        
        private string sQLQueryField;
        
        private string dBConnectionNameField;
        
        private DALDriverType driverField;
        
        private bool driverFieldSpecified;
        
        private string serverField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string databaseField;
        
        private bool trustedLoginField;
        
        private bool trustedLoginFieldSpecified;
        
        private string userNameField;
        
        private string passwordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string SQLQuery {
            get {
                return this.sQLQueryField;
            }
            set {
                this.sQLQueryField = value;
                this.RaisePropertyChanged("SQLQuery");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string DBConnectionName {
            get {
                return this.dBConnectionNameField;
            }
            set {
                this.dBConnectionNameField = value;
                this.RaisePropertyChanged("DBConnectionName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public DALDriverType Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
                this.RaisePropertyChanged("Driver");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool DriverSpecified {
            get {
                return this.driverFieldSpecified;
            }
            set {
                this.driverFieldSpecified = value;
                this.RaisePropertyChanged("DriverSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
                this.RaisePropertyChanged("Server");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
                this.RaisePropertyChanged("Port");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool PortSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
                this.RaisePropertyChanged("PortSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Database {
            get {
                return this.databaseField;
            }
            set {
                this.databaseField = value;
                this.RaisePropertyChanged("Database");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public bool TrustedLogin {
            get {
                return this.trustedLoginField;
            }
            set {
                this.trustedLoginField = value;
                this.RaisePropertyChanged("TrustedLogin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool TrustedLoginSpecified {
            get {
                return this.trustedLoginFieldSpecified;
            }
            set {
                this.trustedLoginFieldSpecified = value;
                this.RaisePropertyChanged("TrustedLoginSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class IndexFields : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<IndexField> indexFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IndexField")]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<IndexField> IndexField {
            get {
                return this.indexFieldField;
            }
            set {
                this.indexFieldField = value;
                this.RaisePropertyChanged("IndexField");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class QueryFields : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<QueryField> queryFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("QueryField")]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<QueryField> QueryField {
            get {
                return this.queryFieldField;
            }
            set {
                this.queryFieldField = value;
                this.RaisePropertyChanged("QueryField");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class DWApplicationProperties : System.ComponentModel.INotifyPropertyChanged {
        
        private string subjectField;
        
        private string senderField;
        
        private string toField;
        
        private string ccField;
        
        private string bCCField;
        
        private System.DateTime sentDateField;
        
        private bool sentDateFieldSpecified;
        
        private System.DateTime receivedDateField;
        
        private bool receivedDateFieldSpecified;
        
        private DWOutputType outputTypeField;
        
        private bool outputTypeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.RaisePropertyChanged("Subject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
                this.RaisePropertyChanged("Sender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
                this.RaisePropertyChanged("To");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string CC {
            get {
                return this.ccField;
            }
            set {
                this.ccField = value;
                this.RaisePropertyChanged("CC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string BCC {
            get {
                return this.bCCField;
            }
            set {
                this.bCCField = value;
                this.RaisePropertyChanged("BCC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        [DataMember]
        public System.DateTime SentDate {
            get {
                return this.sentDateField;
            }
            set {
                this.sentDateField = value;
                this.RaisePropertyChanged("SentDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool SentDateSpecified {
            get {
                return this.sentDateFieldSpecified;
            }
            set {
                this.sentDateFieldSpecified = value;
                this.RaisePropertyChanged("SentDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        [DataMember]
        public System.DateTime ReceivedDate {
            get {
                return this.receivedDateField;
            }
            set {
                this.receivedDateField = value;
                this.RaisePropertyChanged("ReceivedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool ReceivedDateSpecified {
            get {
                return this.receivedDateFieldSpecified;
            }
            set {
                this.receivedDateFieldSpecified = value;
                this.RaisePropertyChanged("ReceivedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public DWOutputType OutputType {
            get {
                return this.outputTypeField;
            }
            set {
                this.outputTypeField = value;
                this.RaisePropertyChanged("OutputType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool OutputTypeSpecified {
            get {
                return this.outputTypeFieldSpecified;
            }
            set {
                this.outputTypeFieldSpecified = value;
                this.RaisePropertyChanged("OutputTypeSpecified");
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
}
