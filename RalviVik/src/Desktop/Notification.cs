/*
 * Data contract for a notification: a title, a message, a millisecond count and one of four icon
 * kinds.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop
{
  [DataContract]
  public class Notification
  {
    private string _title;
    private string _message;
    private int _milliseconds;
    /// <summary>
    /// An unset icon is Error, since Error is declared first and so equals zero.
    /// </summary>
    private NotificationIcon _icon;
    [DataMember]
    public string Title {get => _title; set => _title=value;}
    [DataMember]
    public string Message {get => _message; set => _message=value;}
    [DataMember]
    public int Milliseconds {get => _milliseconds; set => _milliseconds=value;}
    [DataMember]
    public NotificationIcon Icon {get => _icon; set => _icon=value;}
  }

  [DataContract]
  public enum NotificationIcon
  {
    [EnumMember]
    Error,
    [EnumMember]
    Info,
    [EnumMember]
    None,
    [EnumMember]
    Warning
  }
}
