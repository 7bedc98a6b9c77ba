/*
 * Asks for the element with the given id to move to a selection state, optionally also taking
 * focus; every value stays writable after construction.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class SelectElementEventArgs
  {
    private object selectElementId;
    private SelectionState toSelectionState;
    private bool focusElement;

    /// <summary>
    /// Leaves the id null, the state at the enum's default and focus false, for filling in through
    /// the setters.
    /// </summary>
    public SelectElementEventArgs()
    {
    }

    /// <summary>
    /// focusElement is optional and defaults to false, so a call with two arguments leaves
    /// FocusElement false.
    /// </summary>
    public SelectElementEventArgs(object selectElementId, SelectionState toSelectionState, bool focusElement = false)
    {
      this.selectElementId = selectElementId;
      this.toSelectionState = toSelectionState;
      this.focusElement = focusElement;
    }

    public object SelectElementId
    {
      get
      {
        return selectElementId;
      }
      set
      {
        selectElementId = value;
      }
    }

    public SelectionState ToSelectionState
    {
      get
      {
        return toSelectionState;
      }
      set
      {
        toSelectionState = value;
      }
    }

    public bool FocusElement
    {
      get
      {
        return focusElement;
      }
      set
      {
        focusElement = value;
      }
    }
  }
}
