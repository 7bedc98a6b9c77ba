/*
 * Stored regular expression setting: the pattern and its match rules sit in its RegExHeader, while
 * ErrorText holds the message text kept with it. ToString prints only the header.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.RegEx
{
    [DataContract( Name = "RegularExpression", Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class RegularExpression : DWHeaderSetting<RegExHeader>
    {
        #region Public Properties

        [DataMember]
        public string ErrorText { get; set; }

        #endregion

        #region Base Members

        public override string ToString()
        {
            return string.Format("Regular Expression \n    Header:\n        {0}", this.Header);
        }
        #endregion
    }
}
