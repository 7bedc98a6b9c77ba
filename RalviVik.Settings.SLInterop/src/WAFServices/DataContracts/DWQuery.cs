/*
 * Abstract base for query contracts, each of which reports through ContainsCondition whether any
 * filter is set.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/interop")]
  public abstract class DWQuery : IDWQuery
  {
    public abstract bool ContainsCondition { get; }
  }
}
