using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    /// <summary>
    /// Represets a bitmap stamp
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
    public class BitmapStamp : Stamp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BitmapStamp()
        {
        }

        /// <summary>
        /// The array is exposed directly through the property, and changes to it show up in the
        /// serialized stamp.
        /// </summary>
        byte[] m_BitmapContent;
        bool m_TransparentBackground;

        /// <summary>
        /// Gets, sets whether the bitmap requires a transparent background
        /// </summary>
        [DataMember]
        public bool TransparentBackground
        {
            get { return m_TransparentBackground; }
            set { m_TransparentBackground = value; }
        }

        /// <summary>
        /// Gets, sets the raw binary data of the bitmap
        /// </summary>
        [DataMember]
        public byte[] BitmapContent
        {
            get { return m_BitmapContent; }
            set { m_BitmapContent = value; }
        }

        /// <summary>
        /// returns a string that represents the current stamp
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null Header throws here, because ToString is called on it directly.
            return string.Format("Bitmap Stamp \n" +
                                 "   Header:\n" +
                                 "       {0}", Header.ToString());
        }
    }
}
