using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.DWRequestLite {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable = true)]
    public partial class DWRequestFilter {

        private string fieldNameField;

        private System.Guid fieldGuidField;

        private DWRequestDateOperator dateOperatorField;

        private string value1Field;

        private string value2Field;

        private List<string> keywordsField;

        private bool isPastValueField;

        private bool isUserDefinedField;

        private DWRequestPastValueType pastValueTypeField;

        private DWFieldType typeField;

        /// <remarks/>
        [DataMember]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid FieldGuid {
            get {
                return this.fieldGuidField;
            }
            set {
                this.fieldGuidField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestDateOperator DateOperator {
            get {
                return this.dateOperatorField;
            }
            set {
                this.dateOperatorField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string Value1 {
            get {
                return this.value1Field;
            }
            set {
                this.value1Field = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public string Value2 {
            get {
                return this.value2Field;
            }
            set {
                this.value2Field = value;
            }
        }

        /// <remarks/>
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Keywords")]
        public List<string> Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public bool IsPastValue {
            get {
                return this.isPastValueField;
            }
            set {
                this.isPastValueField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public bool IsUserDefined {
            get {
                return this.isUserDefinedField;
            }
            set {
                this.isUserDefinedField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestPastValueType PastValueType {
            get {
                return this.pastValueTypeField;
            }
            set {
                this.pastValueTypeField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWFieldType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
