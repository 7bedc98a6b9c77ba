using RalviVik.Values;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  /// <summary>
  /// A rule which insures whether an elementVM is part of a graphVM,
  /// i.e., if the node belongs to the graph treated in the graphVM, the rule returns true. Otherwise it returns false.
  /// The elementVM can be set either with setting the nodeVM or the linkVM -- in the first case the linkVM should be null.
  /// </summary>
  public class ElementPartOfGraph : ElementRule
  {
    public ElementPartOfGraph ( OperationType opType, ElementVM elementVM, GraphVM graphVM)
      : base (opType, elementVM, graphVM)  
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      // Nodes are searched, then the links of each link type, so a LinkVM matches too.
      foreach (NodeVM nodeVM in this.GraphVM.NodesGenericCollection)
      {
        if (nodeVM == this.ElementVM)
        {
          isValid = true;
          break;
        }
      }
      foreach (var linkVMs in this.GraphVM.LinkCollectionsPerType.Values)
      {
        isValid = isValid || linkVMs.Contains(this.ElementVM as LinkVM);
      }
      return isValid;
    }
  }
}
