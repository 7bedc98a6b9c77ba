/*
 * Each validation rule records the operation it checks for, and Validate runs the overridable
 * OnValidate and caches its result in IsFulfilled. The abstract subclasses bundle the context a
 * concrete rule needs: an element type with a graph VM, an element VM with its graph VM and
 * derived type, a graph type with a model type, or a link type with a graph VM. RuleSet calls
 * Validate on each rule it holds.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public abstract class Rule
  {
    private OperationType _validateForOperation;
    /// <summary>
    /// Null until Validate runs for the first time; afterwards it holds the last result.
    /// </summary>
    private bool? isFulfilled;
    
    public Rule(OperationType opType)
    {
      _validateForOperation = opType;
    }

    public bool? IsFulfilled
    {
      get { return isFulfilled; }
    }

    public OperationType ValidateForOperation
    {
      get { return _validateForOperation; }
    }

    public bool Validate()
    {
      this.isFulfilled = this.OnValidate();
      return (bool)IsFulfilled;
    }

    /// <summary>
    /// The default holds, so a subclass that does not override it never fails.
    /// </summary>
    protected virtual bool OnValidate()
    {
      return true;
    }
  }

  public abstract class ElementTypeRule : Rule
  {
    private ElementType _elementType;
    private GraphVM _graphVM;

    public ElementTypeRule(OperationType opType, ElementType elementType, GraphVM graphVM)
      : base(opType)
    {
      _elementType = elementType;
      _graphVM = graphVM;
    }

    public ElementType ElementType
    {
      get { return _elementType; }
    }

    public GraphVM GraphVM
    {
      get { return _graphVM; }
    }

    /// <summary>
    /// Read through the graph VM on each access rather than stored.
    /// </summary>
    public GraphType GraphType
    {
      get { return _graphVM.Graph.Type; }
    }
  }

  public abstract class ElementRule : Rule
  {
    private ElementVM _elementVM;
    private ElementType _elementType;
    private GraphVM _graphVM;

    /// <summary>
    /// A NodeVM supplies its node's type; any other element is treated as a LinkVM and supplies its
    /// link's type, so elementVM must be one of the two.
    /// </summary>
    public ElementRule(OperationType opType, ElementVM elementVM, GraphVM graphVM)
      : base(opType)
    {
      _elementVM = elementVM;
      _graphVM = graphVM;
      if (this.ElementVM is NodeVM)
      {
        _elementType = (this.ElementVM as NodeVM).Node.Type;
      }
      else
      {
        _elementType = (this.ElementVM as LinkVM).Link.Type;
      }
    }

    public ElementVM ElementVM
    {
      get { return _elementVM; }
    }

    public GraphVM GraphVM
    {
      get { return _graphVM; }
    }

    public ElementType ElementType
    {
      get { return _elementType; }
    }
  }

  public abstract class GraphTypeRule : Rule
  {
    private GraphType _graphType;
    private ModelType _modelType;

    public GraphTypeRule(OperationType opType, GraphType graphType, ModelType modelType)
      : base(opType)
    {
      _graphType = graphType;
      _modelType = modelType;
    }

    public GraphType GraphType
    {
      get { return _graphType; }
    }

    public ModelType ModelType
    {
      get { return _modelType; }
    }
  }

  public abstract class LinkTypeRule : Rule
  {
    private LinkType _linkType;
    private GraphVM _graphVM;

    public LinkTypeRule(OperationType opType, LinkType linkType, GraphVM graphVM)
      : base(opType)
    {
      _linkType = linkType;
      _graphVM = graphVM;
    }

    public LinkType LinkType
    {
      get { return _linkType; }
    }

    public GraphVM GraphVM
    {
      get { return _graphVM; }
    }

    public GraphType GraphType
    {
      get { return _graphVM.Graph.Type; }
    }
  }


}
