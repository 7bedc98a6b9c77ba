/*
 * Attached-property bridge that runs an ICommand whenever a NavigationPanel's selected item
 * changes. Setting Command triggers OnCommandChanged, which only acts when the target is a
 * NavigationPanel. In that case it gets or lazily creates a NavigationItemSelectedBehaviour,
 * stores it on the panel in NavigationItemSelectedBehaviourProperty, and assigns the new command.
 * Unlike the LostFocus and MouseLeftButtonUp helpers, it targets one specific control type, not
 * any Control.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using System.Windows;
    using System.Windows.Input;
    using RalviVik.Silverlight.Controls4;

    public class NavigationItemSelected
    {
        /// <summary>
        /// Holds the per-panel behaviour instance. It has no change callback, so setting it
        /// directly wires no event.
        /// </summary>
        public static readonly DependencyProperty NavigationItemSelectedBehaviourProperty = DependencyProperty.RegisterAttached(
            "NavigationItemSelectedBehaviour",
            typeof(NavigationItemSelectedBehaviour),
            typeof(NavigationItemSelected),
            null);

        /// <summary>
        /// Its change callback creates the behaviour. Binding or setting this property is what
        /// connects SelectedItemChanged to the command.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(NavigationItemSelected),
            new PropertyMetadata(OnCommandChanged));

        public static void SetNavigationItemSelectedBehaviour(DependencyObject o, NavigationItemSelectedBehaviour value)
        {
            o.SetValue(NavigationItemSelectedBehaviourProperty, value);
        }

        public static NavigationItemSelectedBehaviour GetNavigationItemSelectedBehaviour(DependencyObject o)
        {
            return (NavigationItemSelectedBehaviour)o.GetValue(NavigationItemSelectedBehaviourProperty);
        }

        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Any other DependencyObject, including plain Controls, is skipped without error, so
            // setting Command on the wrong element type has no effect.
            NavigationPanel control = d as NavigationPanel;

            if (control != null)
            {
                NavigationItemSelectedBehaviour behavior = GetOrCreateBehavior(control);
                // A value that is not an ICommand ends up as a null command on the existing
                // behaviour.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        private static NavigationItemSelectedBehaviour GetOrCreateBehavior(NavigationPanel element)
        {
            NavigationItemSelectedBehaviour behavior = element.GetValue(NavigationItemSelectedBehaviourProperty) as NavigationItemSelectedBehaviour;
            // One behaviour per panel prevents repeated Command assignments from subscribing
            // SelectedItemChanged more than once.
            if (behavior == null)
            {
                behavior = new NavigationItemSelectedBehaviour(element);
                element.SetValue(NavigationItemSelectedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
