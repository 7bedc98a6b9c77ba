/*
 * Serializable data contract describing a font by family, style flags, size, charset and unit,
 * with the unit set to World when constructed.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Common
{
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/stamp")]
  public class FontSettings
  {
    public FontSettings()
    {
      // Only Unit gets a default here; Size stays 0, and the nullable style flags and Charset stay
      // null.
      Unit = FontUnits.World;
    }

    [DataMember]
    public string FontFamily { get; set; }

    [DataMember]
    public Boolean? Bold { get; set; }

    [DataMember]
    public Boolean? Italic { get; set; }

    [DataMember]
    public Boolean? Underline { get; set; }

    [DataMember]
    public Boolean? Strikeout { get; set; }

    [DataMember]
    public float Size { get; set; }

    [DataMember]
    public byte? Charset { get; set; }

    [DataMember]
    public FontUnits Unit { get; set; }
  }
}
