/*
 * Base settings query that filters by ID, Guid and Name, singly or as lists; subclasses widen
 * ContainsCondition by OR-ing their own filters with this result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.ConnectToMFP;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/interop")]
  public class SettingsQuery : DWQuery
  {
    #region MEMBERS
    #region PROPERTIES
    [DataMember]
    public int? ID { get; set; }

    [DataMember]
    public Guid? Guid { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public List<int> IDs { get; set; }

    [DataMember]
    public List<Guid> Guids { get; set; }

    public override bool ContainsCondition
    {
      // A non-null list counts even when empty, while Name needs at least one character.
      get { return ID != null || Guid != null || !string.IsNullOrEmpty(Name) || Guids != null || IDs != null; }
    }
    #endregion /PROPERTIES
    #endregion /MEMBERS
  }
}
