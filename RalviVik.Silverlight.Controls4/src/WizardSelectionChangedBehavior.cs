using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands; // for CommandBehaviorBase<T>


namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides an Handler for the SelectedItemChanged event of a <see cref="DWWizard"/>. The <see cref="CommandBehaviorBase{T}.CommandParameter"/> will be set to the newly selected item.
    /// </summary>
    public class WizardSelectionChangedBehavior : CommandBehaviorBase<DWWizard>
    {
        /// <summary>
        ///	Creates a new instance of a WizardSelectionChangedBehavior related to a <see cref="DWWizard"/>
        /// </summary>
        /// <param name="wizard">The object to which this behavior will be attached.</param>
        public WizardSelectionChangedBehavior(DWWizard wizard)
            : base(wizard)
        {
            // Fires each time the wizard's selected item changes.
            wizard.SelectedItemChanged += OnSelectedItemChanged;
        }

        void OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // Unlike the other behaviours, the command receives only the newly selected item, not
            // the event arguments.
            CommandParameter = e.Item;
            ExecuteCommand();
        }
    }
}
