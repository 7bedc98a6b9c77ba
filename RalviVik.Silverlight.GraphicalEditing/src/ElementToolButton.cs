using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Tool bar button that creates graph elements of the element type under ElementTypeKey:
    /// nodes (NodeToolButton) or links (LinkToolButton).
    /// </summary>
    public abstract class ElementToolButton : ToolButton
    {
        public string ElementTypeKey
        {
            get { return (string)GetValue(ElementTypeKeyProperty); }
            set { SetValue(ElementTypeKeyProperty, value); }
        }

        public static readonly DependencyProperty ElementTypeKeyProperty =
            DependencyProperty.Register("ElementTypeKey", typeof(string), typeof(ElementToolButton), null);

        public bool IsLinkToolButton
        {
            get { return this is LinkToolButton; }
        }

        public bool IsNodeToolButton
        {
            get { return this is NodeToolButton; }
        }
    }
}
