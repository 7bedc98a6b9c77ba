using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SelectLists
{
    /// <summary>
    /// Represents a Select List
    /// </summary>
    [DataContract(Name = "SelectList", Namespace = "http://dev.ralvivik.com/settings/organization")]
    [KnownType(typeof(FixedSelectList))]
    public class SelectList : DWHeaderSetting<SelectListHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectList()
        {
        }

        /// <summary>
        /// returns a string that represents the current select list
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The header is formatted through its own ToString; a null Header prints as an empty
            // string.
            return string.Format("Select list \n    Header:\n        {0}", Header);
        }
    }
}
