using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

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
    public partial class DWRequestUser 
    {

        private string nameField;

        private System.Guid guidField;

        private DWRequestRoleType typeField;

        /// <remarks/>
        [DataMember]
        public string Name 
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public System.Guid Guid 
        {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        /// <remarks/>
        [DataMember]
        public DWRequestRoleType Type 
        {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
