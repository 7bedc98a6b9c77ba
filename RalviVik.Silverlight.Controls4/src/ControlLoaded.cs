/*
 * Attached Command property that, when set on a Control, creates one ControlLoadedBehaviour for
 * that control, keeps it in a private attached property and hands it the new command. Later
 * changes reuse the stored behaviour and only swap its Command; on an element that is not a
 * Control the setting does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Silverlight.Controls4
{
    public class ControlLoaded
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(ControlLoaded), new PropertyMetadata(OnCommandChanged));

        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }
        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }

        private static readonly DependencyProperty ControlLoadedBehaviourProperty =
            DependencyProperty.RegisterAttached("ControlLoadedBehaviour", typeof(ControlLoadedBehaviour), typeof(ControlLoaded), null);

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Control;
            if (ctrl != null)
            {
                ControlLoadedBehaviour behavior = GetOrCreateBehavior(ctrl);
                behavior.Command = e.NewValue as ICommand;
            }            
        }

        private static ControlLoadedBehaviour GetOrCreateBehavior(Control ctrl)
        {
            // The private attached property serves as the per-control cache; without it each
            // command change would build another behaviour and subscribe Loaded again.
            var behavior = ctrl.GetValue(ControlLoadedBehaviourProperty) as ControlLoadedBehaviour;

            if (behavior == null)
            {
                behavior = new ControlLoadedBehaviour(ctrl);
                ctrl.SetValue(ControlLoadedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
