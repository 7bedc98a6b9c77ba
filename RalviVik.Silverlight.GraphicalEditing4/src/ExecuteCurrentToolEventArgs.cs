/*
 * Bundles the graph, the element key and the mouse position for running the current tool; all four
 * auto-properties stay writable after construction.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class ExecuteCurrentToolEventArgs
  {
    public ExecuteCurrentToolEventArgs(GraphVM targetGraph, object elementKey, double mouseX, double mouseY)
    {
      TargetGraph = targetGraph;
      ElementKey = elementKey;
      MouseX = mouseX;
      MouseY = mouseY;
    }

    public GraphVM TargetGraph { get; set; }

    public object ElementKey { get; set; }

    public double MouseX { get; set; }
    public double MouseY { get; set; }
  }
}
