/*
 * Lets a UserControl run a command when Enter is pressed, set through the attached Command
 * property in XAML. The first time Command is set on a UserControl, a Prism command behaviour is
 * created, stored in a second attached property, and subscribed to the control's KeyDown. Later
 * Command changes reuse that stored behaviour. Targets that are not UserControls are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Silverlight.Controls4
{
    public class UserControlEnterPressed
    {
        /// <summary>
        /// Stores the behaviour per control, so GetOrCreateBehavior finds it again instead of
        /// creating another one that would also subscribe to KeyDown.
        /// </summary>
        public static readonly DependencyProperty UserControlEnterPressedBehaviourProperty =
            DependencyProperty.RegisterAttached("UserControlEnterPressedBehaviour", typeof(UserControlEnterPressedBehaviour),
            typeof(UserControlEnterPressed), null);

        public static void SetUserControlEnterPressedBehaviour(
            DependencyObject o, UserControlEnterPressedBehaviour value)
        {
            o.SetValue(UserControlEnterPressedBehaviourProperty, value);
        }

        public static UserControlEnterPressedBehaviour GetUserControlEnterPressedBehaviour(DependencyObject o)
        {
            return (UserControlEnterPressedBehaviour)o.GetValue(UserControlEnterPressedBehaviourProperty);
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(UserControlEnterPressed),
            new PropertyMetadata(OnCommandChanged));

        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }

        /// <summary>
        /// Only UserControl targets get a behaviour. Setting Command to null keeps the behaviour
        /// but leaves it without a command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UserControl ctrl = d as UserControl;
            if (ctrl != null)
            {
                UserControlEnterPressedBehaviour behavior = GetOrCreateBehavior(ctrl);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        private static UserControlEnterPressedBehaviour GetOrCreateBehavior(UserControl ctrl)
        {
            UserControlEnterPressedBehaviour behavior =
                ctrl.GetValue(UserControlEnterPressedBehaviourProperty) as UserControlEnterPressedBehaviour;

            if (behavior == null)
            {
                // The behaviour subscribes to the control's KeyDown in its constructor, so
                // creating it once per control means one handler per control.
                behavior = new UserControlEnterPressedBehaviour(ctrl);
                ctrl.SetValue(UserControlEnterPressedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }

    public class UserControlEnterPressedBehaviour : Microsoft.Practices.Prism.Commands.CommandBehaviorBase<UserControl>
    {
        public UserControlEnterPressedBehaviour(UserControl ctrl) : base(ctrl)
        {
            ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);
        }

        void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys pass through. On Enter, the KeyEventArgs itself becomes the command
            // parameter, set before ExecuteCommand reads it.
            if (e.Key == Key.Enter)
            {
                CommandParameter = e;
                ExecuteCommand();
            }
        }
    }
}
