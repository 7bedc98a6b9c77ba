/*
 * Extends ElementToolButton, setting its inherited ElementTypeKey from the constructor argument.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class LinkToolButton : ElementToolButton
    {
        public LinkToolButton(string elementTypeKey)
        {
            ElementTypeKey = elementTypeKey;
        }
    }
}
