/*
 * Toolbar button that carries the element type key of the node to create and a node creation mode.
 * The mode is stored as a dependency property, so it can be bound or styled.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Button class for instantiating a node object in the graph editor.
    /// </summary>
    public class NodeToolButton : ElementToolButton
    {
        public NodeToolButton(string elementTypeKey, NodeCreationMode creationMode)
        {
            // ElementTypeKey belongs to the base class. Both values are set at construction, and
            // both can still be changed later through their setters.
            this.ElementTypeKey = elementTypeKey;
            this.NodeCreationMode = creationMode;
        }

        public NodeCreationMode NodeCreationMode
        {
            get { return (NodeCreationMode)GetValue(NodeCreationModeProperty); }
            set { SetValue(NodeCreationModeProperty, value); }
        }

        public static DependencyProperty NodeCreationModeProperty =
            DependencyProperty.Register("NodeCreationMode", typeof(NodeCreationMode), typeof(NodeToolButton), null);
    }
}
