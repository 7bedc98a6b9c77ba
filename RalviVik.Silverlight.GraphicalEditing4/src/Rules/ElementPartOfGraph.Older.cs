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
      // Only nodes are searched, so a LinkVM never matches here.
      foreach (NodeVM nodeVM in this.GraphVM.NodesGenericCollection)
      {
        if (nodeVM == this.ElementVM)
        {
          isValid = true;
          break;
        }
      }
      return isValid;
    }
  }
}
