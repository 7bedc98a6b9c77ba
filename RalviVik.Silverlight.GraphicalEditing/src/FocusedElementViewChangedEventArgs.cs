/*
 * Plain EventArgs that pairs the element view that lost focus with the one that gained it, for a
 * standard .NET event rather than a Prism one.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class FocusedElementViewChangedEventArgs : EventArgs
    {
        private ElementView oldFocusedElement;
        private ElementView newFocusedElement;

        /// <summary>
        /// Stores both values as given, without null checks.
        /// </summary>
        public FocusedElementViewChangedEventArgs(ElementView oldElement, ElementView newElement)
        {
            this.oldFocusedElement = oldElement;
            this.newFocusedElement = newElement;
        }

        public ElementView OldFocusedElement
        {
            get { return oldFocusedElement; }
        }

        public ElementView NewFocusedElement
        {
            get { return newFocusedElement; }
        }
    }
}
