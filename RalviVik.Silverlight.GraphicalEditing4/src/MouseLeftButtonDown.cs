/*
 * Attached properties that run a command when a control receives a left mouse button press.
 * Setting Command on a Control creates a behavior built on Prism's CommandBehaviorBase, once per
 * control. That behavior is stored in the MouseLeftButtonDownCommandBehavior attached property and
 * given the command. The behavior subscribes to the control's MouseLeftButtonDown event and
 * executes the command on each press, with the mouse event arguments as its parameter.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class MouseLeftButtonDown
    {
        public static readonly DependencyProperty MouseLeftButtonDownCommandBehaviorProperty =
        DependencyProperty.RegisterAttached(
            "MouseLeftButtonDownCommandBehavior",
            typeof(object),
            typeof(MouseLeftButtonDown),
            null);

        public static MouseLeftButtonDown GetMouseLeftButtonDownCommandBehavior(DependencyObject obj)
        {
            return obj.GetValue(MouseLeftButtonDownCommandBehaviorProperty) as MouseLeftButtonDown;
        }

        public static void SetMouseLeftButtonDownCommandBehavior(DependencyObject obj, MouseLeftButtonDown value)
        {
            obj.SetValue(MouseLeftButtonDownCommandBehaviorProperty, value);
        }

        public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached(
           "Command",
           typeof(ICommand),
           typeof(MouseLeftButtonDown),
           new PropertyMetadata(OnCommandChanged));

        public static void SetCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(CommandProperty, value);
        }
        public static ICommand GetCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(CommandProperty);
        }

        /// <summary>
        /// Objects that are not Controls are ignored. Setting Command back to null leaves the
        /// behavior attached with a null command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            Control element = obj as Control;
            if (element != null)
            {
                MouseLeftButtonDownBehavior behavior = MouseLeftButtonDown.GetOrCreateBehavior(element);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// The behavior is cached on the element, so setting Command again reuses it instead of
        /// adding a second handler to the mouse event.
        /// </summary>
        private static MouseLeftButtonDownBehavior GetOrCreateBehavior(Control element)
        {
            MouseLeftButtonDownBehavior behavior = element.GetValue(MouseLeftButtonDownCommandBehaviorProperty) as MouseLeftButtonDownBehavior;
            if (behavior == null)
            {
                behavior = new MouseLeftButtonDownBehavior(element);
                element.SetValue(MouseLeftButtonDownCommandBehaviorProperty, behavior);
            }
            return behavior;
        }

        public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.RegisterAttached(
            "CommandParameter",
            typeof(object),
            typeof(MouseLeftButtonDown),
            null);

        public static void SetCommandParameter(DependencyObject obj, object value)
        {
            obj.SetValue(CommandParameterProperty, value);
        }
        public static object GetCommandParameter(DependencyObject obj)
        {
            return obj.GetValue(CommandParameterProperty);
        }

    }

    public class MouseLeftButtonDownBehavior : CommandBehaviorBase<Control>
    {
        public MouseLeftButtonDownBehavior(Control element)
            : base(element)
        {
            element.MouseLeftButtonDown += new MouseButtonEventHandler(element_MouseLeftButtonDown);
        }

        /// <summary>
        /// Replaces CommandParameter with the event arguments on every press, so the command
        /// receives a MouseButtonEventArgs and can read the position or set Handled.
        /// </summary>
        private void element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.CommandParameter = e;
            base.ExecuteCommand();
        }

    }
}
