/*
 * Data contract describing a desktop: its id, the user's name and SID, and string arrays of
 * printers and scanners.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Security
{
  /// <summary>
  /// Information about the desktop app.
  /// </summary>
  [DataContract]
  public class DesktopInfo
  {
    private string _desktopId;
    private string _userName;
    private string _userSid;
    /// <summary>
    /// Both arrays stay null until set, so consumers must allow for null as well as empty lists.
    /// </summary>
    private string[] _printers;
    private string[] _scanners;
    [DataMember]
    public string DesktopId {get => _desktopId; set => _desktopId=value;}
    [DataMember]
    public string UserName {get => _userName; set => _userName=value;}
    [DataMember]
    public string UserSid {get => _userSid; set => _userSid=value;}
    [DataMember]
    public string[] Printers {get => _printers; set => _printers=value;}
    /// <summary>
    /// The available scanners.
    /// </summary>
    [DataMember]
    public string[] Scanners {get => _scanners; set => _scanners=value;}
  }
}
