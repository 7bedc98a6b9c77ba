/*
 * Holds the graph, the source and target nodes and the link type for a request to create a link.
 * Only the graph is fixed once built, while handlers may replace either endpoint or the link type
 * through the setters.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class CreateLinkEventArgs
  {
    private GraphVM targetGraph;
    private NodeVM source;
    private NodeVM target;
    private LinkType linkType;

    /// <summary>
    /// Stores each argument as given with no null check, so the graph or either endpoint can be
    /// null.
    /// </summary>
    public CreateLinkEventArgs(GraphVM targetGraph, NodeVM sourceNodeVM, NodeVM targetNodeVM, LinkType linkType)
    {
      this.targetGraph = targetGraph;
      this.source = sourceNodeVM;
      this.target = targetNodeVM;
      this.linkType = linkType;
    }

    public GraphVM TargetGraph
    {
      get
      {
        return targetGraph;
      }
    }

    public NodeVM SourceNodeVM
    {
      get
      {
        return source;
      }
      set
      {
        source = value;
      }
    }

    public NodeVM TargetNodeVM
    {
      get
      {
        return target;
      }
      set
      {
        target = value;
      }
    }

    public LinkType LinkType
    {
      get
      {
        return linkType;
      }
      set
      {
        linkType = value;
      }
    }
  }
}
