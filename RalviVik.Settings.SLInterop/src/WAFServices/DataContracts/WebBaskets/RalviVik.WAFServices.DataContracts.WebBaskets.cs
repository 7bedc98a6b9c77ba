namespace RalviVik.WAFServices.DataContracts.WebBaskets {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/web", IsNullable=true)]
    public partial class WebBasket : DWSetting {

        private int idField;

        private bool idFieldSpecified;

        private System.Guid guidField;

        private string nameField;

        private string descriptionField;

        private System.Guid basketLocationField;

        private string colorAsStringField;

        private long quotaField;

        private long refreshTimeAsLongField;

        private System.Guid assignedFileCabinetGuidField;

        private IntellixWebBasketAssignments intellixMappingsField;

        private string intellixLanguageField;

        private System.Guid oCRTemplateField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.TimeSpan RefreshTime
        {
            get
            {
                return new System.TimeSpan(RefreshTimeAsLong);
            }
            set
            {
                RefreshTimeAsLong = value.Ticks;
            }
        }
        public System.Windows.Media.Color GetColor()
        {
            if ( string.IsNullOrEmpty( ColorAsString ) )
                return System.Windows.Media.Color.FromArgb(0, 0, 0, 0);

            return System.Windows.Media.Color.FromArgb(
                                    System.Convert.ToByte( ColorAsString.Substring(0, 2), 16 ),
                                    System.Convert.ToByte( ColorAsString.Substring(2, 2), 16 ),
                                    System.Convert.ToByte( ColorAsString.Substring(4, 2), 16 ),
                                    System.Convert.ToByte( ColorAsString.Substring(6, 2), 16 ) );
        }

        public void SetColor( System.Windows.Media.Color value )
        {
            ColorAsString = value.A.ToString("X2") + value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2");
        }

        public override bool IsSuitedToQuery(IDWQuery query) {
            var isSuited = SettingsQueryManager.HasMatch(query, ID, Guid, Name);

            var webBasketQuery = query as WebBasketQuery;
            if (webBasketQuery == null)
                return isSuited;

            isSuited &= webBasketQuery.BasketLocation.HasValue ? (webBasketQuery.BasketLocation.Value == BasketLocation) : true;

            return isSuited;
        }

        public override string ToString()
        {
            return string.Format("Web Basket with GUID({0}), Name({1}), BasketLocation({2})", Guid, Name, BasketLocation);
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid BasketLocation {
            get {
                return this.basketLocationField;
            }
            set {
                this.basketLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorAsString {
            get {
                return this.colorAsStringField;
            }
            set {
                this.colorAsStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefreshTimeAsLong {
            get {
                return this.refreshTimeAsLongField;
            }
            set {
                this.refreshTimeAsLongField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AssignedFileCabinetGuid {
            get {
                return this.assignedFileCabinetGuidField;
            }
            set {
                this.assignedFileCabinetGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IntellixWebBasketAssignments IntellixMappings {
            get {
                return this.intellixMappingsField;
            }
            set {
                this.intellixMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntellixLanguage {
            get {
                return this.intellixLanguageField;
            }
            set {
                this.intellixLanguageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OCRTemplate {
            get {
                return this.oCRTemplateField;
            }
            set {
                this.oCRTemplateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/web", IsNullable=true)]
    public partial class WebBasketInfo {
        
        private System.Guid guidField;
        
        private string nameField;
        
        private long documentsStoredField;
        
        private long freeSpaceField;
        
        private ulong usedSpaceField;
        
        private string locationNameField;
        
        private System.Guid locationGuidField;

        public override string ToString()
        {
            return string.Format("web basket {0}/{1}, stored documents {2}, free space {3}, used space {4}"
                , Guid, Name, DocumentsStored, FreeSpace, UsedSpace);
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DocumentsStored {
            get {
                return this.documentsStoredField;
            }
            set {
                this.documentsStoredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FreeSpace {
            get {
                return this.freeSpaceField;
            }
            set {
                this.freeSpaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ulong UsedSpace {
            get {
                return this.usedSpaceField;
            }
            set {
                this.usedSpaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationGuid {
            get {
                return this.locationGuidField;
            }
            set {
                this.locationGuidField = value;
            }
        }
    }
}
