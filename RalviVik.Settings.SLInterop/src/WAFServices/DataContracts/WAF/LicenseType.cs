using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.WAF
{
    /// <summary>
    /// <para xml:lang="en">License information</para>
    /// <para xml:lang="de">Lizenzinformationen</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/waf")]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/waf", IsNullable = true)]
    public class LicenseType : INotifyPropertyChanged
    {
        private DWProductTypes dWProductTypeField;

        /// <summary>
        /// <para xml:lang="en">Product to check the license for</para>
        /// <para xml:lang="de">Zu vergleichende Produktlizenz</para>
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DWProductTypes DWProductType
        {
            get
            {
                return this.dWProductTypeField;
            }
            set
            {
                this.dWProductTypeField = value;
                RaisePropertyChanged("DWProductType");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
