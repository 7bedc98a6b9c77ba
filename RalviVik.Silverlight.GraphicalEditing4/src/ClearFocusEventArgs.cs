/*
 * Carries one flag with a request to clear focus, telling handlers whether the selection should be
 * cleared too; the flag stays writable.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class ClearFocusEventArgs
  {
    private bool alsoClearSelection;

    public ClearFocusEventArgs(bool alsoClearSelection)
    {
      this.alsoClearSelection = alsoClearSelection;
    }

    public bool AlsoClearSelection
    {
      get
      {
        return alsoClearSelection;
      }
      set
      {
        alsoClearSelection = value;
      }
    }
  }
}
