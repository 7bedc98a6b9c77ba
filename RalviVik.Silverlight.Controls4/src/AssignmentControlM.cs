/*
 * Plain data classes describing an assignment panel: each category is a list of entries under a
 * header, and each entry pairs a display name with an arbitrary context object. Target categories
 * add an ID, and source categories add the IDs of the targets their entries may go to. The panel
 * model holds one list of each, both created empty.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.Controls4
{
  public class AssignmentCategoryM : List<AssignmentM>
  {
    public AssignmentCategoryM(string header)
    {
      this.Header = header;
    }
    public string Header { get; set; }
  }

  public class AssignmentTargetCategoryM: AssignmentCategoryM
  {
    public AssignmentTargetCategoryM(string header, string id)
      :base(header)
    {
      this.ID = id;
    }
    public string ID { get; private set; }
  }

  public class AssignmentSourceCategoryM: AssignmentCategoryM
  {
    public AssignmentSourceCategoryM(string header, params string[] allowedTargets)
      :base(header)
    {
      this.AllowedTargets = allowedTargets;
    }
    /// <summary>
    /// Holds the params array as passed; a call with no target arguments gives an empty array.
    /// </summary>
    public string[] AllowedTargets { get; private set; }
  }
  
  public class AssignmentM
  {
    public AssignmentM(string displayName, object context)
    {
      this.DisplayName = displayName;
      this.Context = context;
    }

    public string DisplayName { get; private set; }
    public object Context { get; private set; }
  }

  public class AssignmentPanelM
  {
    public AssignmentPanelM()
    {
      this.SourceModel = new List<AssignmentSourceCategoryM>();
      this.TargetModel = new List<AssignmentTargetCategoryM>();
    }
    public List<AssignmentSourceCategoryM> SourceModel { get; private set; }
    public List<AssignmentTargetCategoryM> TargetModel { get; private set; }
  }
}
