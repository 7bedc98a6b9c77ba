/*
 * Decides whether a link type may join two given node types by scanning the link type's
 * connectabilities for one whose source and target keys resolve to those node types.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class LinkTypeDefinedBetweenNodeTypes : LinkTypeRule
  {
    private NodeType _sourceNodeType;
    private NodeType _targetNodeType;

    public LinkTypeDefinedBetweenNodeTypes(OperationType opType, LinkType linkType, GraphVM graphVM, NodeType sourceNodeType, NodeType targetNodeType)
      : base(opType, linkType, graphVM)
    { 
    _sourceNodeType = sourceNodeType;
    _targetNodeType = targetNodeType;
    }

    public NodeType SourceNodeType
    {
      get { return _sourceNodeType; }
    }

    public NodeType TargetNodeType
    {
      get { return _targetNodeType; }
    }

    /// <summary>
    /// Checks only that some connectability joins the two node types; the cardinalities are left to
    /// LinkCardinalitiesAtNodes.
    /// </summary>
    protected override bool OnValidate()
    {
      bool isValid = false;
      foreach (LinkConnectability connectability in this.LinkType.LinkTypeDefinition.Connectabilities)
      {
        // Both ends must match within the same connectability, and direction counts: a
        // connectability from type A to type B does not allow a link from B to A.
        if (this.LinkType.GraphType.GetNodeType(connectability.Source.NodeTypeDefKey) == SourceNodeType &&
            this.LinkType.GraphType.GetNodeType(connectability.Target.NodeTypeDefKey) == TargetNodeType)
        {
          isValid = true;
          break;
        }
      }
      // If the link type has no connectabilities, the loop never runs and the rule fails.
      return isValid;
    }
  }
}
