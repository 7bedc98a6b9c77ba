using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
	/// <summary>
    /// Provides an Handler for the <see cref="FrameworkElement.Loaded"/> event of a <see cref="Control"/>. The <see cref="CommandBehaviorBase{T}.CommandParameter"/> will be the <see cref="RoutedEventArgs"/>.
	/// </summary>
    public class ControlLoadedBehaviour : CommandBehaviorBase<Control>
	{
        /// <summary>
        ///	Creates a new instance of a ControlLoadedBehaviour related to a <see cref="Control"/>
        /// </summary>
        /// <param name="control">The object to which this behavior will be attached.</param>
        public ControlLoadedBehaviour(Control control)
            : base(control)
        {
            // The command fires on every Loaded, including when the control is added to the tree
            // again.
            control.Loaded += OnLoaded;
        }

        /// <summary>
        /// Handler for the <see cref="FrameworkElement.Loaded"/> event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The parameter is set just before running, so the command always receives the current
            // Loaded arguments.
            CommandParameter = e;
            ExecuteCommand();
        }
    }
}
