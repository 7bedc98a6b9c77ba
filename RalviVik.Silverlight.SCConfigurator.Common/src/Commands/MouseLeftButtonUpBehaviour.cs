/*
 * Wraps a Control's MouseLeftButtonUp event as a Prism command behaviour. Each left-button release
 * executes the bound command with the MouseButtonEventArgs as its parameter.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Commands;

    public class MouseLeftButtonUpBehaviour : CommandBehaviorBase<Control>
    {
        public MouseLeftButtonUpBehaviour(Control item)
            : base(item)
        {
            item.MouseLeftButtonUp += this.item_MouseLeftButtonUp;
        }

        private void item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The parameter is overwritten on each release, so the command always sees the current
            // event's position and state.
            this.CommandParameter = e;
            this.ExecuteCommand();
        }
    }
}
