using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.Jobs.Config
{
  /// <summary>
  /// JobQuery query parameters
  /// </summary>
  [Serializable]
  [DataContract(Namespace="http://schemas.example/settings/workflow/processdef")]
  public class JobQuery : SettingsRightQuery
  {
    /// <summary>
    /// Job type parameter
    /// </summary>
    [DataMember]
    public string TypeAsString { get; set; }

    /// <summary>
    /// Job type parameter
    /// </summary>
    public Type Type
    {
      get
      {
        // Null or empty TypeAsString means no type filter; Type.GetType returns null for a name it
        // cannot resolve.
        if (string.IsNullOrEmpty(this.TypeAsString))
          return null;
        else
          return Type.GetType(this.TypeAsString) ?? FindLoadedType(this.TypeAsString);
      }
      set
      {
        // FullName carries no assembly name, so the getter also searches the loaded assemblies
        // when Type.GetType cannot find the name alone.
        if (value == null)
          this.TypeAsString = null;
        else
          this.TypeAsString = value.FullName;
      }
    }

    /// <summary>
    /// Job parameter
    /// </summary>
    [DataMember]
    public Guid? Configuration { get; set; }

    /// <summary>
    /// Job parameter
    /// </summary>
    [DataMember]
    public List<Guid> Configurations { get; set; }

    /// <summary>
    /// Job parameter
    /// </summary>
    [DataMember]
    public DateTime? Timestamp { get; set; }

    private static Type FindLoadedType(string typeName)
    {
      foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        Type type = assembly.GetType(typeName);
        if (type != null)
          return type;
      }
      return null;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public JobQuery() {
    }

    public override bool ContainsCondition {
      get {
        // Reads the resolved Type, so an unresolvable TypeAsString adds no condition.
        return base.ContainsCondition || Type != null || Configuration.HasValue || (Configurations != null && Configurations.Count > 0) || Timestamp.HasValue;
      }
    }
  }
}
