using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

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
    public partial class DWRequestLiteHeader: SettingsHeader 
    {

        private bool activeField;

        private string descriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public bool Active 
        {
            get 
            {
                return this.activeField;
            }
            set 
            {
                this.activeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string Description 
        {
            get 
            {
                return this.descriptionField;
            }
            set 
            {
                this.descriptionField = value;
            }

        }

        public override bool IsSuitedToQuery(IDWQuery query) {
			bool result = base.IsSuitedToQuery(query);

			DWRequestLiteQuery q = query as DWRequestLiteQuery;
			
			if (q == null) return result;

            result &= q.Active.HasValue ? q.Active.Value == Active : true;

            return result;
		}

        public override string ToString() {
            return String.Format("RalviVik Request{0}", base.ToString());
        }
    }
}
