/*
 * Checks that one more link of the given type may be drawn from the source node to the target
 * node.
 */
using System;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class LinkCardinalitiesAtNodes : LinkTypeRule
  {
    private NodeVM _sourceNodeVM;
    private NodeVM _targetNodeVM;

    public LinkCardinalitiesAtNodes(OperationType opType, LinkType linkType, GraphVM graphVM, NodeVM sourceNode, NodeVM targetNode)
      : base(opType, linkType, graphVM)
    {
      _sourceNodeVM = sourceNode;
      _targetNodeVM = targetNode;
    }

    public NodeVM SourceNode
    {
      get { return _sourceNodeVM; }
    }

    public NodeVM TargetNode
    {
      get { return _targetNodeVM; }
    }

    /// <summary>
    /// Counts the source's outgoing and the target's incoming links of this type, then looks for a
    /// connectability whose node types match both ends and whose maxima still allow one more at
    /// each; e.g. a source with 2 outgoing links passes a maximum of 3 but fails with 3. Only
    /// maxima are checked.
    /// </summary>
    protected override bool OnValidate()
    {
      int sourceCount = _sourceNodeVM.GetOutgoingLinksOfType(this.LinkType).Count;
      int targetCount = _targetNodeVM.GetIncomingLinksOfType(this.LinkType).Count;

      bool isValid = false;
      foreach (LinkConnectability connectability in this.LinkType.LinkTypeDefinition.Connectabilities)
      {
        if (this.LinkType.GraphType.GetNodeType(connectability.Source.NodeTypeDefKey) == _sourceNodeVM.Node.Type && 
            this.LinkType.GraphType.GetNodeType(connectability.Target.NodeTypeDefKey) == _targetNodeVM.Node.Type &&
            sourceCount + 1 <= connectability.Source.Cardinality.Max &&
            targetCount + 1 <= connectability.Target.Cardinality.Max)
        {
          isValid = true;
          break;
        }
      }
      return isValid;
    }
  }
}
