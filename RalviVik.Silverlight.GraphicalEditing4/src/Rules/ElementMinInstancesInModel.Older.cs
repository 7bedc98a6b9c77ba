/*
 * Holds when CanInstantiateModel, given the editor, accepts the element type's lower boundary as
 * its count; it is the model-wide counterpart of the graph lower-bound check.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class ElementMinInstancesInModel : ElementTypeRule
  {
    public ElementMinInstancesInModel(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType, elementType, graphVM)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      int limit = this.ElementType.LGLType.LowerBoundary;
      if (this.ElementType.CanInstantiateModel(this.GraphVM.GraphControl.Editor, limit))
      {
        isValid = true;
      }
      return isValid;
    }
  }
}
