using System;
using System.Runtime.Serialization;
using System.Security.Principal;

namespace RalviVik.Desktop
{
    /// <summary>
    /// A Windows user, known by the SID and the account name.
    /// </summary>
    [DataContract]
    public class WindowsUserInfo
    {
        public WindowsUserInfo(string securityIdentifier, string userName)
        {
            SecurityIdentifier = securityIdentifier;
            UserName = userName;
        }

        [DataMember]
        public string SecurityIdentifier { get; private set; }

        [DataMember]
        public string UserName { get; private set; }

        /// <summary>
        /// The user this process runs as.
        /// </summary>
        public static WindowsUserInfo Current
        {
            get
            {
                // The identity holds a token and is disposed once the SID and the name are copied
                // out as strings.
                using (var identity = WindowsIdentity.GetCurrent())
                    return new WindowsUserInfo(SidOf(identity), identity.Name);
            }
        }

        private static string SidOf(WindowsIdentity identity)
        {
            try
            {
                // User is null for some identities, such as the anonymous one; SecurityIdentifier
                // is then null.
                return identity.User != null ? identity.User.Value : null;
            }
            catch (NotImplementedException)
            {
                // Mono outside Windows has no SIDs.
                return null;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as WindowsUserInfo;
            // Equality goes by SID only, so UserName is ignored, and two users whose SIDs are both
            // null are equal.
            return other != null && other.SecurityIdentifier == SecurityIdentifier;
        }

        public override int GetHashCode()
        {
            // A null SID hashes like the empty string, which keeps this consistent with Equals for
            // two null SIDs.
            return (SecurityIdentifier ?? string.Empty).GetHashCode();
        }
    }
}
