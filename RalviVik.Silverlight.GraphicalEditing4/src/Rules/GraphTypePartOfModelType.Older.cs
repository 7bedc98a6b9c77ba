using System;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  /// <summary>
  /// A rule which insures that a graphType is part of the type catalogue,
  /// i.e., if the graphType is defined in the modelType treated by the graphVM, the rule returns true. Otherwise it returns false.
  /// </summary>
  public class GraphTypePartOfModelType : GraphTypeRule
  {
    public GraphTypePartOfModelType(OperationType opType, GraphType graphType, ModelType modelType)
      : base(opType, graphType, modelType)
    { }

    protected override bool OnValidate()
    {
      bool isValid = false;
      // Same lookup as for element types, made against the model type that was passed in and not
      // one taken from a graph.
      if (this.ModelType.Types[this.GraphType.LGLType.Type].HasMember(this.GraphType.LGLType as ILGLMember))
      {
        isValid = true;
      }
      return isValid;
    }
  }
}
