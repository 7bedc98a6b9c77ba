/*
 * A request with no data, raised once element views are registered.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class ElementViewsRegisteredEventArgs
  {
    public ElementViewsRegisteredEventArgs()
    {
    }
  }
}
