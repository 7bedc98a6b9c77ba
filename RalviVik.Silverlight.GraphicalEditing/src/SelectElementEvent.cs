/*
 * Carries a request to put one element, identified by an untyped id, into a given selection state
 * and optionally give it focus, delivered through a Prism event.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class SelectElementEventArgs
    {
        private object selectElementId;
        private SelectionState toSelectionState;
        private bool focusElement;

        /// <summary>
        /// Leaves the id null, the state at the enum's default and the focus flag false, so callers
        /// must set the properties before publishing.
        /// </summary>
        public SelectElementEventArgs()
        {
        }

        public SelectElementEventArgs(object selectElementId, SelectionState toSelectionState, bool focusElement)
        {
            this.selectElementId = selectElementId;
            this.toSelectionState = toSelectionState;
            this.focusElement = focusElement;
        }

        public object SelectElementId
        {
            get { return selectElementId; }
            set { selectElementId = value; }
        }
        public SelectionState ToSelectionState
        {
            get { return toSelectionState; }
            set { toSelectionState = value; }
        }
        public bool FocusElement
        {
            get { return focusElement; }
            set { focusElement = value; }
        }
    }

    public class SelectElementEvent : CompositePresentationEvent<SelectElementEventArgs>
    {

    }
}
