namespace RalviVik.WAFServices.DataContracts.UserManagement {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement", IsNullable=true)]
    public partial class UserHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader {

        private bool activeField;

        private string dBNameField;

        private string eMailField;

        private string titleField;

        private string firstNameField;

        private string lastNameField;

        public override string ToString() {
            return string.Format("User {0}, Active({1}), EMail({2})", base.ToString(), Active, EMail);
        }

        public override bool IsSuitedToQuery(IDWQuery query)
        {
            var isSuited = base.IsSuitedToQuery(query);

            var userQuery = query as UserQuery;
            if (userQuery == null)
                return isSuited;

            isSuited &= userQuery.Active.HasValue ? Active == userQuery.Active : true;

            return isSuited;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DBName {
            get {
                return this.dBNameField;
            }
            set {
                this.dBNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement", IsNullable=true)]
    public partial class DWUser : IDWHeaderSetting<UserHeader>, IDWQuerySetting
    {
        private UserHeader headerField;

        private UserSecurityLevel securityLevelField;

        private string networkIDField;

        private OutOfOffice outOfOfficeStatusField;

        private System.Guid defaultWebBasketField;

        public bool IsSuitedToQuery(IDWQuery query)
        {
            return Header.IsSuitedToQuery(query);
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { internal get; set; }

        public override string ToString() {
            return string.Format("User \n    Header:\n        {0}",
                                 Header);
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserSecurityLevel SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkID {
            get {
                return this.networkIDField;
            }
            set {
                this.networkIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutOfOffice OutOfOfficeStatus {
            get {
                return this.outOfOfficeStatusField;
            }
            set {
                this.outOfOfficeStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefaultWebBasket {
            get {
                return this.defaultWebBasketField;
            }
            set {
                this.defaultWebBasketField = value;
            }
        }

    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    public partial class UserQuery : RelationSettingsQuery {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Active { get; set; }

        public override bool ContainsCondition {
            get {
                return base.ContainsCondition || Active.HasValue;
            }
        }

        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            var isUserUsedInFilter = (Relations.SourceType.HasValue && Relations.SourceType.Value == DataContracts.Relations.RelationSettingsType.User) ||
                                      (Relations.TargetType.HasValue && Relations.TargetType.Value == DataContracts.Relations.RelationSettingsType.User);
            if (isUserUsedInFilter)
            {
                return true;
            }            
            return false;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement", IsNullable=true)]
    public partial class OutOfOffice {

        private bool isOutOfOfficeField;

        private System.DateTime startDateTimeField;

        private System.DateTime endDateTimeField;

        private bool endDateTimeFieldSpecified;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOutOfOffice {
            get {
                return this.isOutOfOfficeField;
            }
            set {
                this.isOutOfOfficeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndDateTimeSpecified {
            get {
                return this.endDateTimeFieldSpecified;
            }
            set {
                this.endDateTimeFieldSpecified = value;
            }
        }
    }
}
