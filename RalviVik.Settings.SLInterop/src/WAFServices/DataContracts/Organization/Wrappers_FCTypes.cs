#pragma warning disable 1591
namespace RalviVik.WAFServices.DataContracts.Organization {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/organization", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    public class DocumentType : DWSetting {
        
        private int idField;
        
        private System.Guid guidField;
        
        private string nameField;
        
        private System.Guid organizationField;
        
        private System.Guid globalDocTypeField;
        
        private System.Guid dialogField;
        
        private System.Collections.Generic.List<DocumentTypeField> fieldsField;
        
        [DataMember()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [DataMember()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [DataMember()]
        public System.Guid Organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        [DataMember()]
        public System.Guid GlobalDocType {
            get {
                return this.globalDocTypeField;
            }
            set {
                this.globalDocTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Guid Dialog {
            get {
                return this.dialogField;
            }
            set {
                this.dialogField = value;
            }
        }
        
        [DataMember()]
        [XmlElementAttribute("Fields")]
        public System.Collections.Generic.List<DocumentTypeField> Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }

        #region Overrides of DWSetting

        public override bool IsSuitedToQuery( IDWQuery query ) {
            // compare what we got with the query
            bool isMatch = SettingsQueryManager.HasMatch( query, this.ID, this.Guid, this.Name );

            // Cast to the typed query, to make sure we have a suitable object
            var typedQuery = query as DocumentTypeQuery;
            if( typedQuery == null )
                return isMatch;

            // Match all other criteria that need checking 
            isMatch &= typedQuery.Organization.HasValue ? typedQuery.Organization.Value == this.Organization : true;
            isMatch &= typedQuery.GlobalDocType.HasValue ? typedQuery.GlobalDocType.Value == this.GlobalDocType : true;
            isMatch &= typedQuery.Dialog.HasValue ? typedQuery.Dialog.Value == this.Dialog : true;

            return isMatch;
        }

        #endregion

        #region Overrides of Object

        public override String ToString() {
            return String.Format( "Document type with GUID({0}), Name({1}))", this.Guid, this.Name );
        }

        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/organization", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    public class DocumentTypeField {
        
        private string dBNameField;
        
        private bool mandatoryField;
        
        private int digitsAfterDecimalPointField;
        
        public DocumentTypeField() {
            this.digitsAfterDecimalPointField = 0;
        }
        
        [DataMember()]
        public string DBName {
            get {
                return this.dBNameField;
            }
            set {
                this.dBNameField = value;
            }
        }
        
        [DataMember()]
        public bool Mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        [DataMember()]
        public int DigitsAfterDecimalPoint {
            get {
                return this.digitsAfterDecimalPointField;
            }
            set {
                this.digitsAfterDecimalPointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/organization", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    public class GlobalDocTypeField {
        
        private int orderField;
        
        private string displayNameField;
        
        private string dBNameField;
        
        private bool isIndexFieldField;
        
        private RalviVik.WAFServices.DataContracts.Common.DWFieldType dWTypeField;
        
        private int lenghtField;
        
        private bool mandatoryField;
        
        private bool allowEmptyField;
        
        private bool defaultSelectedField;
        
        private bool customUserFieldField;
        
        [DataMember()]
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [DataMember()]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        [DataMember()]
        public string DBName {
            get {
                return this.dBNameField;
            }
            set {
                this.dBNameField = value;
            }
        }
        
        [DataMember()]
        public bool IsIndexField {
            get {
                return this.isIndexFieldField;
            }
            set {
                this.isIndexFieldField = value;
            }
        }
        
        [DataMember()]
        public RalviVik.WAFServices.DataContracts.Common.DWFieldType DWType {
            get {
                return this.dWTypeField;
            }
            set {
                this.dWTypeField = value;
            }
        }
        
        [DataMember()]
        public int Lenght {
            get {
                return this.lenghtField;
            }
            set {
                this.lenghtField = value;
            }
        }
        
        [DataMember()]
        public bool Mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        [DataMember()]
        public bool AllowEmpty {
            get {
                return this.allowEmptyField;
            }
            set {
                this.allowEmptyField = value;
            }
        }
        
        [DataMember()]
        public bool DefaultSelected {
            get {
                return this.defaultSelectedField;
            }
            set {
                this.defaultSelectedField = value;
            }
        }
        
        [DataMember()]
        public bool CustomUserField {
            get {
                return this.customUserFieldField;
            }
            set {
                this.customUserFieldField = value;
            }
        }

        public GlobalDocTypeField() {
            this.Mandatory = true;
        }
    }
}
#pragma warning restore 1591
