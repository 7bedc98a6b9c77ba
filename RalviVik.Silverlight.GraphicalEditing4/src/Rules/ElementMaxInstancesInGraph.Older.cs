using System;
using System.Linq;


namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  /// <summary>
  /// A rule which insures whether an addition of instances of a given elementType
  /// are still within the range of the available instances of this type in the graph
  /// according to the graph type specified through the graphVm.
  /// </summary>
  public class ElementMaxInstancesInGraph : ElementTypeRule
  {
    public ElementMaxInstancesInGraph(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType, elementType, graphVM)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      int limit = int.MaxValue;
      // A type found in neither collection map fails this rule.
      if(this.GraphVM.NodeCollectionsPerType.ContainsKey(this.ElementType))
      {
        // When UpperBoundary is Unlimited the limit stays int.MaxValue, so the type has no upper
        // limit in practice.
        if (this.ElementType.LGLType.UpperBoundary != LGLElementType.Unlimited)
        {
          limit = this.ElementType.LGLType.UpperBoundary;
        }
        // Strictly less than: with an upper boundary of 3, adding is allowed while 0 to 2
        // instances exist.
        if (this.GraphVM.NodeCollectionsPerType[this.ElementType].Count < limit)
        {
          isValid = true;
        }
      }
      else if (this.GraphVM.LinkCollectionsPerType.ContainsKey(this.ElementType))
      {  
        if (this.ElementType.LGLType.UpperBoundary != LGLElementType.Unlimited)
        {
          limit = this.ElementType.LGLType.UpperBoundary;
        }
        if (this.GraphVM.LinkCollectionsPerType[this.ElementType].Count < limit)
        {
          isValid = true;
        }
      }
      return isValid;
    }
  }
}
