/*
 * Captures one node's bounds before and after a layout change as two sets of left, top, width and
 * height, all fixed at construction. The node type is not stored but read through the node's
 * object chain on each access.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class NodeLayoutChangedEventArgs
  {
    private NodeVM nodeVM;

    private double oldLeft;
    private double oldTop;
    private double oldWidth;
    private double oldHeight;

    private double newLeft;
    private double newTop;
    private double newWidth;
    private double newHeight;

    /// <summary>
    /// The order is old left, top, width, height, then new left, top, width, height; all eight are
    /// doubles, so swapping any two still compiles and goes unnoticed.
    /// </summary>
    public NodeLayoutChangedEventArgs(NodeVM nodeVM, double oldLeft, double oldTop, double oldWidth, double oldHeight,
                                      double newLeft, double newTop, double newWidth, double newHeight)
    {
      this.nodeVM = nodeVM;
      this.oldLeft = oldLeft;
      this.oldTop = oldTop;
      this.oldWidth = oldWidth;
      this.oldHeight = oldHeight;
      this.newLeft = newLeft;
      this.newTop = newTop;
      this.newWidth = newWidth;
      this.newHeight = newHeight;
    }

    public NodeVM NodeVM
    {
      get { return nodeVM; }
    }

    /// <summary>
    /// Walks NodeVM, Node, Type and NodeTypeDefinition on every call, so a null anywhere in that
    /// chain throws NullReferenceException here rather than in the constructor.
    /// </summary>
    public System.Type NodeType
    {
      get { return this.NodeVM.Node.Type.NodeTypeDefinition.ModelRuntimeType; }
    }

    public double OldLeft
    {
      get { return oldLeft; }
    }

    public double OldTop
    {
      get { return oldTop; }
    }

    public double OldWidth
    {
      get { return oldWidth; }
    }

    public double OldHeight
    {
      get { return oldHeight; }
    }

    public double NewLeft
    {
      get { return newLeft; }
    }

    public double NewTop
    {
      get { return newTop; }
    }

    public double NewWidth
    {
      get { return newWidth; }
    }

    public double NewHeight
    {
      get { return newHeight; }
    }
  }
}
