/*
 * Turns a NavigationPanel's SelectedItemChanged event into a Prism command behaviour, passing the
 * ItemSelectedArgs to the command on every selection change.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using Microsoft.Practices.Prism.Commands;

    using RalviVik.Silverlight.Controls4;

    public class NavigationItemSelectedBehaviour : CommandBehaviorBase<NavigationPanel>
    {
        public NavigationItemSelectedBehaviour(NavigationPanel panel)
            : base(panel)
        {
            panel.SelectedItemChanged += this.panel_SelectedItemChanged;
        }

        private void panel_SelectedItemChanged(object sender, ItemSelectedArgs args)
        {
            // The args are stored as the command parameter immediately before execution, so each
            // run sees the current selection event.
            this.CommandParameter = args;
            this.ExecuteCommand();
        }
    }
}
