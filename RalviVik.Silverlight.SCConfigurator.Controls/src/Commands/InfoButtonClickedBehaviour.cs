/*
 * Command behaviour that subscribes to a StartPageMenuItem's InfoButtonClicked event in its
 * constructor and executes its command on each click.
 */
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Commands
{
    public class InfoButtonClickedBehaviour : CommandBehaviorBase<StartPageMenuItem>
    {
        public InfoButtonClickedBehaviour(StartPageMenuItem item)
            : base(item)
        {
            item.InfoButtonClicked += new StartPageMenuItem.InfoButtonClickedHandler(item_InfoButtonClicked);
        }

        void item_InfoButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no parameter set, the sender is stored as parameter; it then stays set, so
            // later clicks reuse that first sender.
            if (CommandParameter == null)
            {
                CommandParameter = sender;
            }
           
            ExecuteCommand();
        }
    }
}
