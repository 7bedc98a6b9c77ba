/*
 * Command behaviour that subscribes to a StartPageMenuItem's LinkClicked event and, on each click,
 * sets the sender as command parameter and executes the command.
 */
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Commands
{
    public class LinkClickedBehaviour : CommandBehaviorBase<StartPageMenuItem>
    {
        public LinkClickedBehaviour(StartPageMenuItem item)
            : base(item)
        {
            item.LinkClicked += new StartPageMenuItem.LinkClickedHandler(item_LinkClicked);
        }

        void item_LinkClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Overwritten on every click, so any parameter set beforehand is replaced.
            CommandParameter = sender;
            ExecuteCommand();
        }
    }
}
