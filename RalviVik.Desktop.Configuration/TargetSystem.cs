using System.Linq;
using System.Runtime.Serialization;
using RalviVik.Jobs.Licenses;
using RalviVik.Security;

namespace RalviVik.Desktop.Configuration
{
    public interface ITargetSystemIdContainer
    {
        TargetSystemId TargetSystemId { get; }
    }

    /// <summary>
    /// A target system by its number in a user's configuration (the import folder names it).
    /// </summary>
    public interface ITargetSystem
    {
        int Id { get; }
    }

    /// <summary>
    /// A target system a user has connected the desktop to, with the credentials used there.
    /// </summary>
    [DataContract(Namespace = "RalviVik.Desktop.Configuration")]
    public class TargetSystem : TargetSystemInfo, ITargetSystem, ITargetSystemIdContainer
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public UserInfo Credentials { get; set; }

        /// <summary>
        /// True for the connection made while setting the desktop up, before a real target was chosen.
        /// </summary>
        [DataMember]
        public bool IsSetupConnection { get; set; }

        /// <summary>
        /// The licence the target system granted, passed on to its config service.
        /// </summary>
        [DataMember]
        public LicenseInfo LicenseInfo { get; set; }

        public string GetPlatformUrl()
        {
            var platform = ServiceUrls == null ? null : ServiceUrls.FirstOrDefault(x => x.Name == ServiceNames.PlatformService);
            return platform != null ? platform.Url : null;
        }

        public override bool Equals(object obj)
        {
            var other = obj as TargetSystem;
            return other != null && other.Id == Id && Equals(other.TargetSystemId, TargetSystemId);
        }

        public override int GetHashCode()
        {
            return Id;
        }
    }
}
