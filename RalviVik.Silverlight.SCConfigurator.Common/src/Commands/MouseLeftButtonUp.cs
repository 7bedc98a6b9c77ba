/*
 * Lets XAML bind an ICommand to a Control's MouseLeftButtonUp event through attached properties.
 * Assigning Command runs OnCommandChanged. That method fetches or creates a single
 * MouseLeftButtonUpBehaviour for the control, caches it in MouseLeftButtonUpBehaviourProperty, and
 * updates its command. Non-Control targets are silently ignored.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class MouseLeftButtonUp
    {
        public static readonly DependencyProperty MouseLeftButtonUpBehaviourProperty = DependencyProperty.RegisterAttached("MouseLeftButtonUpBehaviour", typeof(MouseLeftButtonUpBehaviour), typeof(MouseLeftButtonUp), null);

        /// <summary>
        /// The change callback is the only place behaviours are created. Simply registering the
        /// property would leave the mouse event unconnected.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(MouseLeftButtonUp), new PropertyMetadata(OnCommandChanged));

        public static void SetMouseLeftButtonUpBehaviour(DependencyObject o, MouseLeftButtonUpBehaviour value)
        {
            o.SetValue(MouseLeftButtonUpBehaviourProperty, value);
        }

        public static MouseLeftButtonUpBehaviour GetMouseLeftButtonUpBehaviour(DependencyObject o)
        {
            return (MouseLeftButtonUpBehaviour)o.GetValue(MouseLeftButtonUpBehaviourProperty);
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
            Control control = d as Control;
            if (control != null)
            {
                MouseLeftButtonUpBehaviour behavior = GetOrCreateBehavior(control);
                // An existing behaviour keeps its event subscription and only swaps commands.
                // Clearing Command therefore leaves the handler attached with a null command.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        private static MouseLeftButtonUpBehaviour GetOrCreateBehavior(Control element)
        {
            MouseLeftButtonUpBehaviour behavior = element.GetValue(MouseLeftButtonUpBehaviourProperty) as MouseLeftButtonUpBehaviour;
            // Creation happens once per control. Later assignments find the cached instance and
            // avoid stacking extra MouseLeftButtonUp handlers.
            if (behavior == null)
            {
                behavior = new MouseLeftButtonUpBehaviour(element);
                element.SetValue(MouseLeftButtonUpBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
