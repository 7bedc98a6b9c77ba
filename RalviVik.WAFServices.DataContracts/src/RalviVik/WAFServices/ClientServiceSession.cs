/*
 * Session record for clients that extends the SessionBase session id with organization and user
 * names and Guids.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices
{
    [DataContract(Namespace = "http://dev.ralvivik.com/wafservice")]
    public class ClientServiceSession : SessionBase
    {
        /// <summary>
        /// Leaves the organization and user unset: the names stay null and both ids stay
        /// Guid.Empty.
        /// </summary>
        public ClientServiceSession(string session)
            : base(session)
        {
        }

        /// <summary>
        /// There is no parameterless constructor. The data contract serializer still builds
        /// instances, because it does not call constructors.
        /// </summary>
        public ClientServiceSession(string session, string organization,
                                    Guid organizationGuid, string user, Guid userGuid)
            : base(session)
        {
            Organization = organization;
            OrganizationGuid = organizationGuid;
            User = user;
            UserGuid = userGuid;
        }

        [DataMember]
        public string Organization
        {
            get;
            set;
        }

        [DataMember]
        public Guid OrganizationGuid
        {
            get;
            set;
        }

        [DataMember]
        public string User
        {
            get;
            set;
        }

        [DataMember]
        public Guid UserGuid
        {
            get;
            set;
        }
    }
}
