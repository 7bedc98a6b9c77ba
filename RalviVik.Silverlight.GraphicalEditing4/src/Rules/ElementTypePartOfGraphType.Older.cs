using System;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  /// <summary>
  /// A rule which insures that an elementType, which can be a LinkType or a NodeType,
  /// is part of the type catalogue,
  /// i.e., if the elementType belongs to the graph type treated in the graphVM, the rule returns true. Otherwise it returns false.
  /// </summary>
  public class ElementTypePartOfGraphType : ElementTypeRule
  {
    public ElementTypePartOfGraphType(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType, elementType, graphVM)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      // Looks up the model type's member collection for the element's kind and asks whether the
      // element's type is a member of it.
      if (this.GraphVM.Graph.Type.ModelType.Types[this.ElementType.LGLType.Type].HasMember(this.ElementType.LGLType as ILGLMember))
      {
        isValid = true;
      }
      return isValid;
    }
  }
}
