/*
 * Reports a drag on one element, named by an untyped key, and whether the drag is starting;
 * neither value can change once built.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class DragNodeEventArgs
  {
    private object elementKey;
    private bool isStartDrag;

    public DragNodeEventArgs(object elementKey, bool isStarting)
    {
      this.elementKey = elementKey;
      this.isStartDrag = isStarting;
    }

    public object ElementKey
    {
      get
      {
        return elementKey;
      }
    }

    public bool IsStartDrag
    {
      get
      {
        return isStartDrag;
      }
    }
  }
}
