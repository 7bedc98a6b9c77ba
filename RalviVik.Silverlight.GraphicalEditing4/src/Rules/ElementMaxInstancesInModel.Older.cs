/*
 * Holds when the model can still take another instance of the element type: the type's upper
 * boundary, or int.MaxValue when it is Unlimited, is passed with the editor to
 * CanInstantiateModel.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class ElementMaxInstancesInModel : ElementTypeRule
  {
    public ElementMaxInstancesInModel(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType, elementType, graphVM)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      int? limit = this.ElementType.LGLType.UpperBoundary;
      int maxCount = int.MaxValue;
      if (limit != LGLElementType.Unlimited)
      {
        maxCount = (int)limit;
      }
      if (this.ElementType.CanInstantiateModel(this.GraphVM.GraphControl.Editor, maxCount))
      {
        isValid = true;
      }
      return isValid;
    }
  }
}
