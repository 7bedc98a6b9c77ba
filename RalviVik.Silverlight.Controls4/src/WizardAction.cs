using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Attached property that runs a command whenever a DWWizard raises Action. It is ignored on
    /// other elements.
    /// </summary>
    public class WizardAction
    {
        /// <summary>
        /// Command-Attached property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
                                                typeof(WizardAction), new PropertyMetadata(OnCommandChanged));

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
        /// Holds the one behaviour per wizard, so Action is subscribed only once.
        /// </summary>
        private static readonly DependencyProperty WiazrdActionBehaviourProperty =
            DependencyProperty.RegisterAttached("WiazrdActionBehaviour", typeof(WizardActionBehavior), 
            typeof(WizardAction), null);


        /// <summary>
        /// Later command changes reuse the existing behaviour and only swap the command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as DWWizard;
            if (ctrl == null)
                return;

            var behavior = GetOrCreateBehavior(ctrl);
            behavior.Command = e.NewValue as ICommand;
        }

        /// <summary>
        /// Creates the behaviour on first use and stores it on the wizard.
        /// </summary>
        private static WizardActionBehavior GetOrCreateBehavior(DWWizard wizardWnd)
        {
            var behavior = wizardWnd.GetValue(WiazrdActionBehaviourProperty) as WizardActionBehavior;

            if (behavior == null)
            {
                behavior = new WizardActionBehavior(wizardWnd);
                wizardWnd.SetValue(WiazrdActionBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
