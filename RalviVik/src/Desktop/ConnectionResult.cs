/*
 * Data contract holding a token, result text and URL; the DataMember properties, not the private
 * fields, are serialized under their property names.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop
{
  [DataContract]
  public class ConnectionResult
  {
    private string _token;
    private string _result;
    private string _url;
    [DataMember]
    public string Token {get => _token; set => _token=value;}
    [DataMember]
    public string Result {get => _result; set => _result=value;}
    [DataMember]
    public string Url {get => _url; set => _url=value;}
  }
}
