/*
 * Defines the Prism event and payload used to ask subscribers to clear element focus. Publishers
 * say whether selection should be cleared as well and can optionally pass the element view that
 * lost focus.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class ClearFocusEventArgs
    {
        private bool alsoClearSelection;
        private ElementView unfocusedElementView;

        public ClearFocusEventArgs(bool alsoClearSelection)
        {
            this.alsoClearSelection = alsoClearSelection;
        }

        /// <summary>
        /// Chains to the one-argument constructor, so the flag is set first; with the one-argument
        /// form, UnfocusedElementView stays null.
        /// </summary>
        public ClearFocusEventArgs(bool alsoClearSelection, ElementView unfocusedElementView)
            : this(alsoClearSelection)
        {
            this.unfocusedElementView = unfocusedElementView;
        }

        public bool AlsoClearSelection
        {
            get { return alsoClearSelection; }
            set { alsoClearSelection = value; }
        }

        public ElementView UnfocusedElementView
        {
            get { return unfocusedElementView; }
        }
    }

    /// <summary>
    /// Clears focus for all elements and optionally clears selection.
    /// </summary>
    public class ClearFocusEvent : CompositePresentationEvent<ClearFocusEventArgs>
    {

    }
}
