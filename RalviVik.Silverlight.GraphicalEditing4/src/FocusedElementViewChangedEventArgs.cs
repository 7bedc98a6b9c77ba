/*
 * Describes a change of the focused element view by keeping the previously and the newly focused
 * views, both read-only; this is the one argument type here that derives from EventArgs.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class FocusedElementViewChangedEventArgs : EventArgs
  {
    private ElementView oldFocusedElement;
    private ElementView newFocusedElement;

    /// <summary>
    /// Neither view is checked, so either may be null.
    /// </summary>
    public FocusedElementViewChangedEventArgs(ElementView oldElement, ElementView newElement)
      : base()
    {
      this.oldFocusedElement = oldElement;
      this.newFocusedElement = newElement;
    }

    public ElementView OldFocusedElement
    {
      get
      {
        return this.oldFocusedElement;
      }
    }

    public ElementView NewFocusedElement
    {
      get
      {
        return this.newFocusedElement;
      }
    }
  }
}
