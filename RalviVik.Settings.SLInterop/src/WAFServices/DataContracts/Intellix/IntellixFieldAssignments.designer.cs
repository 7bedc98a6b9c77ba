namespace RalviVik.WAFServices.DataContracts.Intellix{
	using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using RalviVik.WAFServices.DataContracts.Common;
    
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class IntellixFieldAssignments {

        private bool activeField;

        private System.Collections.Generic.List<FieldMapping> itemsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Items")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FieldMapping> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public IntellixFieldAssignments() {
            this.Items = new List<FieldMapping>();
        }

        public static List<string> GetAllIntelixFields()
        {
            List<string> fields = new List<string>();
            fields.Add(FieldMapping.DocType);
            return fields;
        }

        public static List<DWFieldType> GetAvailableDWTypes(string intellixField)
        {
            List<DWFieldType> types = new List<DWFieldType>();
            if (intellixField == FieldMapping.DocType)
            {
                types.Add(DWFieldType.Text);
                types.Add(DWFieldType.Memo);
            }

            return types;
        }

        public static IEnumerable<string> GetMandatoryFields()
        {
            List<string> exceptions = new List<string>();
            exceptions.Add(FieldMapping.DocType);
            exceptions.Add(FieldMapping.Date);
            exceptions.Add(FieldMapping.Sender);
            exceptions.Add(FieldMapping.Recipient);
            exceptions.Add(FieldMapping.Company);            
            return exceptions;
        }

        public static IEnumerable<string> GetOptionalFields()
        {
            List<string> exceptions = new List<string>();
            exceptions.Add(FieldMapping.ContactPerson);
            exceptions.Add(FieldMapping.CustomerNumber);
            exceptions.Add(FieldMapping.ToBePaidOn);
            exceptions.Add(FieldMapping.DocumentNumber);
            exceptions.Add(FieldMapping.Amount);
            exceptions.Add(FieldMapping.VatId);
            exceptions.Add(FieldMapping.Subject);
            exceptions.Add(FieldMapping.CustomText1);
            exceptions.Add(FieldMapping.CustomText2);
            exceptions.Add(FieldMapping.CustomText3);
            exceptions.Add(FieldMapping.CustomText4);
            exceptions.Add(FieldMapping.CustomDate1);
            exceptions.Add(FieldMapping.CustomDate2);
            exceptions.Add(FieldMapping.CustomAmount1);
            exceptions.Add(FieldMapping.CustomAmount2);
            return exceptions;
        }
    }
}
