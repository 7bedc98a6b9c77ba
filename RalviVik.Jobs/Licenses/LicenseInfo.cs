using System.Runtime.Serialization;

namespace RalviVik.Jobs.Licenses
{
    /// <summary>
    /// The licence a target system granted the desktop, as its configuration stores it and the scanner passes it on to
    /// the config service. Data only: nothing here checks or grants a licence.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ralvivik.com/Jobs/Licenses")]
    public class LicenseInfo
    {
    }
}
