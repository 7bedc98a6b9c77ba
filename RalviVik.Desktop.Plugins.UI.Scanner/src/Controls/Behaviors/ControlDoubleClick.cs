/*
 * Defines an attached Command property for any WPF Control that runs the command when the control
 * is double-clicked. Setting the property hooks the control's PreviewMouseDoubleClick event. On
 * each double-click the current command is read again and run with a null parameter if it can
 * execute.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.Behaviors
{
    public class ControlDoubleClick : DependencyObject
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), 
            typeof(ControlDoubleClick), new PropertyMetadata(OnChangedCommand));

        public static ICommand GetCommand(Control target)
        {
            return (ICommand)target.GetValue(CommandProperty);
        }

        public static void SetCommand(Control target, ICommand value)
        {
            target.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// This runs on every change of the attached value, including the first assignment, and
        /// subscribes the double-click handler there; the handler itself looks up whatever command
        /// is attached at click time.
        /// </summary>
        static void OnChangedCommand(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as Control;

            element.PreviewMouseDoubleClick += Element_PreviewMouseDoubleClick;
        }

        private static void Element_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var element = sender as Control;
            ICommand command = GetCommand(element);

            // Handled is set only when the command actually ran, so with no command or a command
            // that cannot execute, the double-click continues to the control's own handling.
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
                e.Handled = true;
            }
        }
    }
}
