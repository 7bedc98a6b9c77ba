/*
 * Data contract pairing a desktop id and user name with a server address and desktop token; the
 * server address is held as a System.Uri, the other three as strings.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Security
{
  [DataContract]
  public class Credentials
  {
    private string _desktopId;
    private string _userName;
    private System.Uri _serverUri;
    private string _desktopToken;
    [DataMember]
    public string DesktopId {get => _desktopId; set => _desktopId=value;}
    [DataMember]
    public string UserName {get => _userName; set => _userName=value;}
    [DataMember]
    public System.Uri ServerUri {get => _serverUri; set => _serverUri=value;}
    [DataMember]
    public string DesktopToken {get => _desktopToken; set => _desktopToken=value;}
  }
}
