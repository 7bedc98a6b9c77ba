#region NAMESPACES.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;

#endregion // End NAMESPACES.

namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    /// <summary>
    /// The expander of one field in the fields panel. It tells the editor when it opens or closes (the link
    /// ends into the panel move), and a click on the field's value target view opens or closes it.
    /// Written from its callers (SmartConnectEditor, ValueTargetView).
    /// </summary>
    public class FieldExpander : Expander
    {
        private bool valueTargetViewButtonDown;

        public FieldExpander()
        {
            Expanded += FieldExpander_Changed;
            Collapsed += FieldExpander_Changed;
        }

        private void FieldExpander_Changed(object sender, RoutedEventArgs e)
        {
            EventService.Aggregator.GetEvent<FieldExpanderChanged>().Publish(new FieldExpanderChangedEventArgs() { Sender = this, IsExpanded = IsExpanded });
        }

        public void ValueTargetViewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            valueTargetViewButtonDown = true;
        }

        /// <summary>A release that follows a press on the value target view toggles the expander.</summary>
        public void ValueTargetViewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (valueTargetViewButtonDown)
            {
                valueTargetViewButtonDown = false;
                IsExpanded = !IsExpanded;
            }
        }

        internal void ValueTargetViewMouseEnter(object sender, MouseEventArgs e)
        {
        }

        internal void ValueTargetViewMouseLeave(object sender, MouseEventArgs e)
        {
        }

        internal void ValueTargetViewMouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
