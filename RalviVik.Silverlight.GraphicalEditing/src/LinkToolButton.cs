/*
 * A toolbar button variant that only sets the element type key given to its constructor.
 */
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class LinkToolButton : ElementToolButton
    {
        public LinkToolButton(string elementTypeKey)
        {
            this.ElementTypeKey = elementTypeKey;
        }
    }

}
