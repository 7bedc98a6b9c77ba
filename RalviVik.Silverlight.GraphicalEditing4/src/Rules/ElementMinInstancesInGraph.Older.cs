/*
 * Holds when the graph has more instances of the element type than its lower boundary, so one can
 * be removed; e.g. bound 1 with 2 nodes passes, with 1 node fails. Node collections are checked
 * before link collections, and a type found in neither fails.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class ElementMinInstancesInGraph : ElementTypeRule
  {
    public ElementMinInstancesInGraph(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType, elementType, graphVM)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      int limit = this.ElementType.LGLType.LowerBoundary;
      if (this.GraphVM.NodeCollectionsPerType.ContainsKey(this.ElementType))
      {
        if (this.GraphVM.NodeCollectionsPerType[this.ElementType].Count > limit)
        {
          isValid = true;
        }
      }
      else if (this.GraphVM.LinkCollectionsPerType.ContainsKey(this.ElementType))
      {
        if (this.GraphVM.LinkCollectionsPerType[this.ElementType].Count > limit)
        {
          isValid = true;
        }
      }
      return isValid;
    }
  }
}
