/*
 * Settings query that adds an optional RelationRight filter, which subclasses such as
 * MFPWorkflowQuery inherit.
 */
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.ConnectToMFP;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/interop")]
  public class SettingsRightQuery : SettingsQuery, IRightQuery
  {
    #region PROPERTIES
    [DataMember]
    public RelationRight? Right { get; set; }

    public override bool ContainsCondition
    {
      // A set Right makes the query conditional even when no base filter is set.
      get { return base.ContainsCondition || Right != null; }
    }
    #endregion /PROPERTIES
  }
}
