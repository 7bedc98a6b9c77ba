using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    /// <summary>
    /// Represents a text stamp
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
    public class TextStamp : Stamp
    {
        StampTextContent m_TextContent;
        /// <summary>
        /// Constructor
        /// </summary>
        public TextStamp()
        {
        }

        /// <summary>
        /// Gets, sets the text content of the stamp
        /// </summary>
        [DataMember]
        public StampTextContent TextContent
        {
            get { return m_TextContent; }
            set { m_TextContent = value; }
        }

        /// <summary>
        /// returns a string that represents the current stamp
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Header is dereferenced directly, so a null Header throws NullReferenceException.
            return string.Format("Text Stamp \n" +
                                 "   Header:\n" +
                                 "       {0}", Header.ToString());
        }
    }
}
