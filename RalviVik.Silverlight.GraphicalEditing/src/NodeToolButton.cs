using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// NodeToolButton is an ElementToolButton with an additional dependency property.
    /// NodeCreationMode specifies how nodes are created with this button.
    /// </summary>
    public class NodeToolButton : ElementToolButton
    {
        /// <summary>
        /// NodeCreationModeProperty
        /// </summary>
        public static DependencyProperty NodeCreationModeProperty = DependencyProperty.Register("NodeCreationMode", typeof(NodeCreationMode), typeof(NodeToolButton), null);
        /// <summary>
        /// Backed by NodeCreationModeProperty; registered without metadata, so it has no default
        /// value callback and no change callback.
        /// </summary>
        public NodeCreationMode NodeCreationMode
        {
            get { return (NodeCreationMode)GetValue(NodeCreationModeProperty); }
            set { SetValue(NodeCreationModeProperty, value); }
        }

        /// <summary>
        /// Sets the key and mode through their properties, so both go through the dependency
        /// property system rather than plain fields.
        /// </summary>
        public NodeToolButton(string elementTypeKey, NodeCreationMode creationMode)
        {
            ElementTypeKey = elementTypeKey;
            NodeCreationMode = creationMode;
        }
    }

}
