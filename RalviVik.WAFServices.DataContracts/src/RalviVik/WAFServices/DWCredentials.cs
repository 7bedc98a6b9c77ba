using System.Runtime.Serialization;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// Unlike the other contracts this one sets no Namespace, so it serializes under the default
    /// contract namespace, and renaming the class or namespace changes its wire name.
    /// </summary>
    [DataContract]
    public class DWCredentials
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DWCredentials"/> class.
        /// </summary>
        public DWCredentials()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DWCredentials"/> class.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="organization">The organization.</param>
        public DWCredentials(string userName, string password, string organization)
        {
            UserName = userName;
            Password = password;
            Organization = organization;
        }

        #endregion

        [DataMember]
        public string UserName
        {
            get;
            set;
        }

        [DataMember]
        public string Password
        {
            get;
            set;
        }

        [DataMember]
        public string Organization
        {
            get;
            set;
        }

        /// <summary>
        /// The constructors never set this token, so it stays null unless a caller assigns it.
        /// </summary>
        [DataMember]
        public string MultiUsageToken
        {
            get;
            set;
        }
    }
}
