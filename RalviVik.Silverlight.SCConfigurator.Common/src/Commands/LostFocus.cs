/*
 * Lets XAML attach an ICommand to any Control so that the command runs when the control loses
 * focus. Setting the Command attached property fires OnCommandChanged. That method finds or lazily
 * creates one LostFocusBehaviour per control, caches it in the behaviour attached property, and
 * hands it the new command. Targets that are not Controls are ignored.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class LostFocus
    {
        public static readonly DependencyProperty LostFocusBehaviourProperty = DependencyProperty.RegisterAttached("LostFocusBehaviour", typeof(LostFocusBehaviour), typeof(LostFocus), null);

        /// <summary>
        /// Because OnCommandChanged is registered as the change callback, every assignment updates
        /// the control's behaviour rather than only storing the value. This covers markup, bindings
        /// and SetCommand alike.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(LostFocus), new PropertyMetadata(OnCommandChanged));

        public static void SetItemSelectedBehaviour(DependencyObject o, ItemSelectedBehaviour value)
        {
            o.SetValue(LostFocusBehaviourProperty, value);
        }

        public static ItemSelectedBehaviour GetItemSelectedBehaviour(DependencyObject o)
        {
            return (ItemSelectedBehaviour)o.GetValue(LostFocusBehaviourProperty);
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
                LostFocusBehaviour behavior = GetOrCreateBehavior(control);
                // The behaviour and its LostFocus subscription stay attached here. Only its
                // command is replaced, and a null or non-ICommand value becomes null.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        private static LostFocusBehaviour GetOrCreateBehavior(Control element)
        {
            LostFocusBehaviour behavior = element.GetValue(LostFocusBehaviourProperty) as LostFocusBehaviour;
            // Reusing the cached behaviour means re-setting Command on the same control does not
            // add a second LostFocus handler.
            if (behavior == null)
            {
                behavior = new LostFocusBehaviour(element);
                element.SetValue(LostFocusBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
