using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides a command to a <see cref="RadGridView"/>. The command will be executed when a cell is double-clicked.
    /// </summary>
    public class RadGridViewRowDoubleClickCommand
    {
        /// <summary>
        /// Command-Attached property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(RadGridViewRowDoubleClickCommand), new PropertyMetadata(OnCommandChanged));

        /// <summary>
        /// Sets the value of the Command dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to set the command property on.</param>
        /// <param name="value">The value to set to the <see cref="CommandProperty"/>.</param>
        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Gets the value of the Command dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to get the value of the Command property from.</param>
        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }


        /// <summary>
        /// One double-click behaviour is stored per grid. This stops a handler from being added
        /// again each time the command changes.
        /// </summary>
        private static readonly DependencyProperty RadGridViewRowDoubleClickCommandBehaviorProperty =
            DependencyProperty.RegisterAttached("RadGridViewRowDoubleClickCommandBehavior", typeof(RadGridViewRowDoubleClickCommandBehavior), typeof(RadGridViewRowDoubleClickCommand), null);


        /// <summary>
        /// Only a RadGridView gets the behaviour. On any other element the command is stored but
        /// never executed.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as RadGridView;
            if (grid != null)
            {
                RadGridViewRowDoubleClickCommandBehavior behavior = GetOrCreateBehavior(grid);
                // A null new value leaves the behaviour and its handler in place but sets no
                // command, so double-clicks then do nothing.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// Sets the value of the Behavior dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to set the value to.</param>
        /// <param name="value">The value to set to the <see cref="RadGridViewRowDoubleClickCommandBehaviorProperty"/>.</param>
        public static void SetRadGridViewRowDoubleClickBehavior(DependencyObject o, UserControlEnterPressedBehaviour value)
        {
            // Writes straight into the private slot that also holds the grid's double-click
            // behaviour.
            o.SetValue(RadGridViewRowDoubleClickCommandBehaviorProperty, value);
        }

        /// <summary>
        /// Gets the value of the Behavior dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to get the value from.</param>
        public static UserControlEnterPressedBehaviour GetRadGridViewRowDoubleClickBehavior(DependencyObject o)
        {
            // Reads the same slot that GetOrCreateBehavior fills.
            return (UserControlEnterPressedBehaviour)o.GetValue(RadGridViewRowDoubleClickCommandBehaviorProperty);
        }

        /// <summary>
        /// Creates the behaviour on first use and stores it on the grid.
        /// </summary>
        private static RadGridViewRowDoubleClickCommandBehavior GetOrCreateBehavior(RadGridView grid)
        {
            var behavior = grid.GetValue(RadGridViewRowDoubleClickCommandBehaviorProperty) as RadGridViewRowDoubleClickCommandBehavior;

            if (behavior == null)
            {
                behavior = new RadGridViewRowDoubleClickCommandBehavior(grid);
                grid.SetValue(RadGridViewRowDoubleClickCommandBehaviorProperty, behavior);
            }

            return behavior;
        }
    }
}
