using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.DWRequestLite 
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable = true)]
    public partial class DWRequestLite : IDWHeaderSetting<DWRequestLiteHeader> 
    {

        private DWRequestLiteHeader headerField;

        private System.Guid workflowServerField;

        private System.Guid createdByField;

		private System.DateTime createdAtField;

        private bool fullTextSearchEnabledField;
        
        private bool useDocVersioningField;

		private DWRequestDocumentFormat documentFormatField;
        
        private System.Guid fileCabinetGuidField;

        private string fileCabinetNameField;

        private string organizationNameField;

        private string loginTokenField;

        private string searchQueryField;

        private System.Guid resultListGuidField;

        private string resultListIntegrationLinkField;

        private System.Guid ownerGuidField;

        private List<DWRequestFilter> filtersField;

        private List<DWRequestUser> usersField;
        
        private List<DWRequestUser> adminsField;

        private DWRequestScheduleType scheduleTypeField;
        
        private System.DateTime scheduleStartDateTimeField;
        
        private int recurringDayDayField;
        
        private int recurringDayMonthField;
        
        private System.DateTime recurringDayStartDateTimeField;
        
        private DWRequestScheduleWeek recurringMonthWeekField;
        
        private DWRequestScheduleWeekDay recurringMonthWeekDayField;
        
        private int recurringMonthMonthField;
        
        private System.DateTime recurringMonthStartDateTimeField;
        
        private System.Guid wFGuidField;

        private long containerSizeField;

        private bool isOnlineInstallationField;

        private bool includeWorkflowHistoryField;

        /// <remarks/>
        [DataMember]
        public DWRequestLiteHeader Header 
        {
            get 
            {
                return this.headerField;
            }
            set 
            {
                this.headerField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid WorkflowServer 
        {
            get 
            {
                return this.workflowServerField;
            }
            set 
            {
                this.workflowServerField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid CreatedBy 
        {
            get 
            {
                return this.createdByField;
            }
            set 
            {
                this.createdByField = value;
            }
        }

        /// <remarks/>
        [DataMember]
		public System.DateTime CreatedAt 
        {
            get 
            {
                return this.createdAtField;
            }
            set 
            {
                this.createdAtField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public bool FullTextSearchEnabled 
        {
            get 
            {
                return this.fullTextSearchEnabledField;
            }
            set 
            {
                this.fullTextSearchEnabledField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public bool UseDocVersioning 
        {
            get 
            {
                return this.useDocVersioningField;
            }
            set 
            {
                this.useDocVersioningField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestDocumentFormat DocumentFormat 
        {
            get 
            {
                return this.documentFormatField;
            }
            set 
            {
                this.documentFormatField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid FileCabinetGuid 
        {
            get 
            {
                return this.fileCabinetGuidField;
            }
            set 
            {
                this.fileCabinetGuidField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string FileCabinetName 
        {
            get 
            {
                return this.fileCabinetNameField;
            }
            set 
            {
                this.fileCabinetNameField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string OrganizationName 
        {
            get 
            {
                return this.organizationNameField;
            }
            set 
            {
                this.organizationNameField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string LoginToken 
        {
            get 
            {
                return this.loginTokenField;
            }
            set 
            {
                this.loginTokenField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string SearchQuery 
        {
            get 
            {
                return this.searchQueryField;
            }
            set 
            {
                this.searchQueryField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid ResultListGuid 
        {
            get 
            {
                return this.resultListGuidField;
            }
            set 
            {
                this.resultListGuidField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string ResultListIntegrationLink 
        {
            get 
            {
                return this.resultListIntegrationLinkField;
            }
            set 
            {
                this.resultListIntegrationLinkField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid OwnerGuid 
        {
            get 
            {
                return this.ownerGuidField;
            }
            set 
            {
                this.ownerGuidField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Filters")]
        public List<DWRequestFilter> Filters 
        {
            get 
            {
                return this.filtersField;
            }
            set 
            {
                this.filtersField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Users")]
        public List<DWRequestUser> Users 
        {
            get 
            {
                return this.usersField;
            }
            set 
            {
                this.usersField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Admins")]
        public List<DWRequestUser> Admins 
        {
            get 
            {
                return this.adminsField;
            }
            set 
            {
                this.adminsField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestScheduleType ScheduleType 
        {
            get 
            {
                return this.scheduleTypeField;
            }
            set 
            {
                this.scheduleTypeField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.DateTime ScheduleStartDateTime 
        {
            get 
            {
                return this.scheduleStartDateTimeField;
            }
            set 
            {
                this.scheduleStartDateTimeField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public int RecurringDayDay 
        {
            get 
            {
                return this.recurringDayDayField;
            }
            set 
            {
                this.recurringDayDayField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public int RecurringDayMonth 
        {
            get 
            {
                return this.recurringDayMonthField;
            }
            set 
            {
                this.recurringDayMonthField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.DateTime RecurringDayStartDateTime 
        {
            get 
            {
                return this.recurringDayStartDateTimeField;
            }
            set 
            {
                this.recurringDayStartDateTimeField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestScheduleWeek RecurringMonthWeek 
        {
            get 
            {
                return this.recurringMonthWeekField;
            }
            set 
            {
                this.recurringMonthWeekField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestScheduleWeekDay RecurringMonthWeekDay 
        {
            get 
            {
                return this.recurringMonthWeekDayField;
            }
            set 
            {
                this.recurringMonthWeekDayField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public int RecurringMonthMonth 
        {
            get 
            {
                return this.recurringMonthMonthField;
            }
            set 
            {
                this.recurringMonthMonthField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.DateTime RecurringMonthStartDateTime 
        {
            get 
            {
                return this.recurringMonthStartDateTimeField;
            }
            set 
            {
                this.recurringMonthStartDateTimeField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid WFGuid {
            get {
                return this.wFGuidField;
            }
            set {
                this.wFGuidField = value;
            }
        }

        [DataMember]
        public long ContainerSize { 
            get { return containerSizeField; }
            set { containerSizeField = value; }
        }

        [DataMember]
        public bool IsOnlineInstallation { 
            get { return isOnlineInstallationField; }
            set { isOnlineInstallationField = value; } 
        }

        [DataMember]
        public bool IncludeWorkflowHistory { 
            get { return includeWorkflowHistoryField; }
            set { includeWorkflowHistoryField = value; } 
        }

        public DWRequestLite() {
            IncludeWorkflowHistory = true;
        }

        /// <summary>
        /// Returns true if the query matches this setting
        /// </summary>
        public bool IsSuitedToQuery(IDWQuery query) {
            return Header.IsSuitedToQuery(query);
        }

        public override string ToString() {
            return String.Format("RalviVik Request settings \n    Header:\n        {0}", Header);
        }
    }
}
