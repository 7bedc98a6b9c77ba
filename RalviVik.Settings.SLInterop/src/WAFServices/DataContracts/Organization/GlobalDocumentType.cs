namespace RalviVik.WAFServices.DataContracts.Organization { using System.Xml.Serialization; using System.Runtime.Serialization; using System; using System.Collections.Generic; using RalviVik.WAFServices.DataContracts.Common; [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")] [System.SerializableAttribute()] [System.Diagnostics.DebuggerStepThroughAttribute()] [System.ComponentModel.DesignerCategoryAttribute("code")] [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/organization")] [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/organization", IsNullable = true)] [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/organization")] public partial class GlobalDocumentType : DWSetting { private int idField; private System.Guid guidField; private string nameField; private List<GlobalDocTypeField> fieldsField;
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
        
        [System.Xml.Serialization.XmlElementAttribute("Fields")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<GlobalDocTypeField> Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }

        public override bool IsSuitedToQuery(IDWQuery query)
        {
            var result = SettingsQueryManager.HasMatch(query, ID, Guid, Name);

            var globalQuery = query as GlobalDocumentTypeQuery;
            return result && (globalQuery == null || true);
        }

        public override string ToString()
        {
            return string.Format("Global Document type with GUID({0}), Name({1}))", Guid, Name);
        }

        public static GlobalDocumentType GetAllFieldsDocType()
        {
            var docType = new GlobalDocumentType
            {
                Guid = System.Guid.NewGuid(),
                Name = "Everything",
                Fields = new List<GlobalDocTypeField>
                    {
                        new GlobalDocTypeField
                        {
                            Order = 1,
                            DisplayName = "Type",
                            DBName = "DOCTYPE",
                            DWType = DWFieldType.Text,
                            Lenght = 50,
                            IsIndexField = true,
                            DefaultSelected = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 2,
                            DisplayName = "Company",
                            DBName = "COMPANY",
                            DWType = DWFieldType.Text,
                            Lenght = 50,
                            IsIndexField = true,
                            DefaultSelected = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 3,
                            DisplayName = "Date",
                            DBName = "DATE",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true,
                            DefaultSelected = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 4,
                            DisplayName = "Contact",
                            DBName = "CONTACT",
                            DWType = DWFieldType.Text,
                            Lenght = 50,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 5,
                            DisplayName = "Subject",
                            DBName = "SUBJECT",
                            DWType = DWFieldType.Text,
                            Lenght = 80,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 6,
                            DisplayName = "Status",
                            DBName = "DOCSTATUS",
                            DWType = DWFieldType.Text,
                            Lenght = 20,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 7,
                            DisplayName = "Pending",
                            DBName = "PENDINGDATE",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 8,
                            DisplayName = "Number",
                            DBName = "DOCNUMBER",
                            DWType = DWFieldType.Text,
                            Lenght = 40,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 9,
                            DisplayName = "Project",
                            DBName = "PROJECT",
                            DWType = DWFieldType.Text,
                            Lenght = 50,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 10,
                            DisplayName = "Version",
                            DBName = "VERSION",
                            DWType = DWFieldType.Text,
                            Lenght = 10,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 11,
                            DisplayName = "Cust-ID",
                            DBName = "CUSTOMERID",
                            DWType = DWFieldType.Text,
                            Lenght = 50,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 12,
                            DisplayName = "Comment",
                            DBName = "COMMENT",
                            DWType = DWFieldType.Text,
                            Lenght = 80,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 13,
                            DisplayName = "Amount",
                            DBName = "AMOUNT",
                            DWType = DWFieldType.Numeric,
                            Lenght = -1,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 14,
                            DisplayName = "Payment Status",
                            DBName = "PAYMENTSTATUS",
                            DWType = DWFieldType.Text,
                            Lenght = 20,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 15,
                            DisplayName = "To be Paid on",
                            DBName = "TOPAYDATE",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 16,
                            DisplayName = "Paid on",
                            DBName = "PAIDDATE",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 17,
                            DisplayName = "Booking Status",
                            DBName = "BOOKSTATUS",
                            DWType = DWFieldType.Text,
                            Lenght = 20,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 18,
                            DisplayName = "Booking Date",
                            DBName = "BOOKINGDATE",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 19,
                            DisplayName = "UserText1",
                            DBName = "USERTEXT1",
                            DWType = DWFieldType.Text,
                            Lenght = 100,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 20,
                            DisplayName = "UserText2",
                            DBName = "USERTEXT2",
                            DWType = DWFieldType.Text,
                            Lenght = 100,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 21,
                            DisplayName = "UserText3",
                            DBName = "USERTEXT3",
                            DWType = DWFieldType.Text,
                            Lenght = 100,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 22,
                            DisplayName = "UserNum1",
                            DBName = "USERNUM1",
                            DWType = DWFieldType.Numeric,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 23,
                            DisplayName = "UserNum2",
                            DBName = "USERNUM2",
                            DWType = DWFieldType.Numeric,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 24,
                            DisplayName = "UserNum3",
                            DBName = "USERNUM3",
                            DWType = DWFieldType.Numeric,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 25,
                            DisplayName = "UserDate1",
                            DBName = "USERDATE1",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 26,
                            DisplayName = "UserDate2",
                            DBName = "USERDATE2",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 27,
                            DisplayName = "UserDate3",
                            DBName = "USERDATE3",
                            DWType = DWFieldType.Date,
                            Lenght = -1,
                            IsIndexField = true,
                            CustomUserField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 28,
                            DisplayName = "INTELLIXJOBID",
                            DBName = "INTELLIXJOBID",
                            DWType = DWFieldType.Text,
                            Lenght = 255,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 29,
                            DisplayName = "RalviVik Status",
                            DBName = "STATUS",
                            DWType = DWFieldType.Text,
                            Lenght = 40,
                            IsIndexField = true
                        },
                        new GlobalDocTypeField
                        {
                            Order = 30,
                            DisplayName = "Owner",
                            DBName = "OWNER",
                            DWType = DWFieldType.Text,
                            Lenght = 20,
                            IsIndexField = true
                        }
                    }
            };
            return docType;
        }
    }
}
