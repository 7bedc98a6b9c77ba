using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// The element views before and after a change of the selected element view of a GraphView.
    /// </summary>
    public class SelectedElementViewChangedEventArgs : EventArgs
    {
        private ElementView oldSelectedElement;
        private ElementView newSelectedElement;

        public SelectedElementViewChangedEventArgs(ElementView oldElement, ElementView newElement)
        {
            oldSelectedElement = oldElement;
            newSelectedElement = newElement;
        }

        public ElementView OldSelectedElement
        {
            get { return oldSelectedElement; }
        }

        public ElementView NewSelectedElement
        {
            get { return newSelectedElement; }
        }
    }
}
