/*
 * Data contract pairing an id with text, an error string and a Zones value; its explicit namespace
 * replaces the default one derived from the CLR namespace in serialized XML.
 */
using System.Runtime.Serialization;

namespace RalviVik.Recognition
{
  /// <summary>
  /// The result of a ZoneSearch operation.
  /// </summary>
  [DataContract(Namespace=@"http://schemas.example/recognition")]
  public class ZoneSearchResult
  {
    private string _id;
    private string _text;
    private string _error;
    private Zones _zones;
    [DataMember]
    public string Id {get => _id; set => _id=value;}
    [DataMember]
    public string Text {get => _text; set => _text=value;}
    [DataMember]
    public string Error {get => _error; set => _error=value;}
    [DataMember]
    public Zones Zones {get => _zones; set => _zones=value;}
  }
}
