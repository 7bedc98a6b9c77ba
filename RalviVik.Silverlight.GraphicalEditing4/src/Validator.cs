/*
 * Builds, for each editing operation, a RuleSet of the rules that must hold, validates it at once
 * and returns it, so callers read the outcome from the set's IsFulfilled. Every method is virtual,
 * so a derived validator can swap in other rules. Add checks test that the type belongs to the
 * graph type and that the upper instance limits allow one more; delete checks test membership and
 * the lower limits.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using RalviVik.Silverlight.GraphicalEditing4.Rules;

namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class Validator
  {
    /// <summary>
    /// A node type may be added only if it is in the graph type and neither the model-wide nor the
    /// graph-wide maximum is reached.
    /// </summary>
    public virtual RuleSet CanAddNode(NodeType nodeType, GraphVM graphVM)
    {
      RuleSet ruleSet = new RuleSet();
      ElementTypePartOfGraphType typeRule = new ElementTypePartOfGraphType(OperationType.Add, nodeType, graphVM);
      ruleSet.AddRule(typeRule);
      ElementMaxInstancesInModel modelInstancesRule = new ElementMaxInstancesInModel(OperationType.Add, nodeType, graphVM);
      ruleSet.AddRule(modelInstancesRule);
      ElementMaxInstancesInGraph graphInstancesRule = new ElementMaxInstancesInGraph(OperationType.Add, nodeType, graphVM);
      ruleSet.AddRule(graphInstancesRule);
      ruleSet.Validate();
      return ruleSet;
    }

    /// <summary>
    /// nodeVM must not be null, since its node type is read to build the count rules.
    /// </summary>
    public virtual RuleSet CanDeleteNode(NodeVM nodeVM, GraphVM graphVM)
    {
      RuleSet ruleSet = new RuleSet();
      ElementPartOfGraph graphRule = new ElementPartOfGraph(OperationType.Delete, nodeVM, graphVM);
      ruleSet.AddRule(graphRule);
      ElementMinInstancesInModel modelInstancesRule = new ElementMinInstancesInModel(OperationType.Delete, nodeVM.Node.Type, graphVM);
      ruleSet.AddRule(modelInstancesRule);
      ElementMinInstancesInGraph graphInstancesRule = new ElementMinInstancesInGraph(OperationType.Delete, nodeVM.Node.Type, graphVM);
      ruleSet.AddRule(graphInstancesRule);
      ruleSet.Validate();
      return ruleSet;
    }

    public virtual RuleSet CanAddLinkOfType(LinkType linkType, GraphVM graphVM)
    {
      RuleSet ruleSet = new RuleSet();
      ElementTypePartOfGraphType typeRule = new ElementTypePartOfGraphType(OperationType.Add, linkType, graphVM);
      ruleSet.AddRule(typeRule);
      ElementMaxInstancesInModel modelInstancesRule = new ElementMaxInstancesInModel(OperationType.Add, linkType, graphVM);
      ruleSet.AddRule(modelInstancesRule);
      ElementMaxInstancesInGraph graphInstancesRule = new ElementMaxInstancesInGraph(OperationType.Add, linkType, graphVM);
      ruleSet.AddRule(graphInstancesRule);
      ruleSet.Validate();
      return ruleSet;
    }

    /// <summary>
    /// Because RuleSet.Validate runs all rules, the cardinality rule is still evaluated when an
    /// earlier rule fails; source and target must therefore be non-null, as their node types are
    /// read both here and in that rule.
    /// </summary>
    public virtual RuleSet CanAddLink(LinkType linkType, NodeVM source, NodeVM target, GraphVM graphVM)
    {
      RuleSet ruleSet = new RuleSet();
      ElementTypePartOfGraphType typeRule = new ElementTypePartOfGraphType(OperationType.None, linkType, graphVM);
      ruleSet.AddRule(typeRule);
      ElementMaxInstancesInModel modelInstancesRule = new ElementMaxInstancesInModel(OperationType.Add, linkType, graphVM);
      ruleSet.AddRule(modelInstancesRule);
      ElementMaxInstancesInGraph graphInstancesRule = new ElementMaxInstancesInGraph(OperationType.Add, linkType, graphVM);
      ruleSet.AddRule(graphInstancesRule);
      ElementPartOfGraph nodeGraphSource = new ElementPartOfGraph(OperationType.None, source, graphVM);
      ruleSet.AddRule(nodeGraphSource);
      // The target's membership in the graph is checked only for InternalElement links; the source
      // is always checked.
      if (linkType.LinkTypeDefinition.HostType == DrawingHostType.InternalElement)
      {
        ElementPartOfGraph nodeGraphTarget = new ElementPartOfGraph(OperationType.None, target, graphVM);
        ruleSet.AddRule(nodeGraphTarget);
      }
      LinkTypeDefinedBetweenNodeTypes linkTypeDefinedForNodeTypes = new LinkTypeDefinedBetweenNodeTypes(OperationType.Add, linkType, graphVM, source.Node.Type, target.Node.Type);
      ruleSet.AddRule(linkTypeDefinedForNodeTypes);
      LinkCardinalitiesAtNodes linkCardinalitiesAtNodes = new LinkCardinalitiesAtNodes(OperationType.Add, linkType, graphVM, source, target);
      ruleSet.AddRule(linkCardinalitiesAtNodes);
      ruleSet.Validate();
      return ruleSet;
    }

    /// <summary>
    /// Membership is checked only for InternalElement links, while the lower instance limits are
    /// checked for every link type.
    /// </summary>
    public virtual RuleSet CanDeleteLink(LinkVM linkVM, GraphVM graphVM)
    {
      RuleSet ruleSet = new RuleSet();
      LinkType linkType = linkVM.Link.Type;
      if (linkType.LinkTypeDefinition.HostType == DrawingHostType.InternalElement)
      {
        ElementPartOfGraph graphRule = new ElementPartOfGraph(OperationType.Delete, linkVM, graphVM);
        ruleSet.AddRule(graphRule);
      }
      ElementMinInstancesInModel modelInstancesRule = new ElementMinInstancesInModel(OperationType.Delete, linkVM.Link.Type, graphVM);
      ruleSet.AddRule(modelInstancesRule);
      ElementMinInstancesInGraph graphInstancesRule = new ElementMinInstancesInGraph(OperationType.Delete, linkVM.Link.Type, graphVM);
      ruleSet.AddRule(graphInstancesRule);
      ruleSet.Validate();
      return ruleSet;
    }

    /// <summary>
    /// A graph type can be added only if the model type declares it; this is the only rule in the
    /// set.
    /// </summary>
    public virtual RuleSet CanAddGraph(GraphType graphType, ModelType modelType)
    {
      RuleSet ruleSet = new RuleSet();
      GraphTypePartOfModelType typeRule = new GraphTypePartOfModelType(OperationType.Add, graphType, modelType);
      ruleSet.AddRule(typeRule);
      ruleSet.Validate();
      return ruleSet;
    }
  }
}
