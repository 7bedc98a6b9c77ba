using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides a command to a <see cref="DWWizard"/>. 
    /// </summary>
    /// <remarks>
    /// This is almost the same behavior as in ListBoxRelatedContols/SelectorSelectionChanged.cs
    /// </remarks>
    public class WizardSelectionChanged
    {
        /// <summary>
        /// Command-Attached property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
                                                typeof(WizardSelectionChanged), new PropertyMetadata(OnCommandChanged));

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
        /// One selection behaviour is stored per wizard, so SelectedItemChanged is subscribed only
        /// once.
        /// </summary>
        private static readonly DependencyProperty WiazrdSelectionChangedBehaviourProperty =
            DependencyProperty.RegisterAttached("WizardSelectionChangedBehavior", typeof(WizardSelectionChangedBehavior), typeof(WizardSelectionChanged), null);


        /// <summary>
        /// Only a DWWizard gets the behaviour. A null new value keeps the subscription but clears
        /// the command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as DWWizard;
            if (ctrl != null)
            {
                WizardSelectionChangedBehavior behavior = GetOrCreateBehavior(ctrl);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// Creates the behaviour on first use and stores it on the wizard.
        /// </summary>
        private static WizardSelectionChangedBehavior GetOrCreateBehavior(DWWizard wizardWnd)
        {
            var behavior = wizardWnd.GetValue(WiazrdSelectionChangedBehaviourProperty) as WizardSelectionChangedBehavior;

            if (behavior == null)
            {
                behavior = new WizardSelectionChangedBehavior(wizardWnd);
                wizardWnd.SetValue(WiazrdSelectionChangedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
