/*
 * Adapts a Control's LostFocus event to Prism's CommandBehaviorBase, executing the bound command
 * with the event arguments as its parameter.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Prism.Commands;

    public class LostFocusBehaviour : CommandBehaviorBase<Control>
    {
        public LostFocusBehaviour(Control item)
            : base(item)
        {
            item.LostFocus += this.item_LostFocus;
        }

        private void item_LostFocus(object sender, RoutedEventArgs e)
        {       
            // The RoutedEventArgs are set as the parameter before execution, so the command
            // receives them on every focus loss.
            this.CommandParameter = e;
            this.ExecuteCommand();
        }
    }
}
