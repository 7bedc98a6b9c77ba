namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Immutable pair of address and optional display name.
    /// </summary>
    public class DWMailAddress
    {
        private string address;
        private string displayName;

        public DWMailAddress(string address)
        {
            this.address = address;
        }

        public DWMailAddress(string address, string displayName)
            : this(address)
        {
            this.displayName = displayName;
        }

        /// <summary>
        /// Notation: firstName.lastName@domain.com. Dissimilar to the DisplayName, the address HAS to be a valid mail address.
        /// </summary>
        public string Address
        {
            // The MAPI sender treats an address without ':' as a name to resolve, and one with ':'
            // as a typed address like a prefix and address.
            get { return address; }
        }

        /// <summary>
        /// Actually the above address would be displayed. If any string containing the above address is suposed to be displayed then add the DisplayName.
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
        }
    }
}
