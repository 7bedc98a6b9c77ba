#region NAMESPACES.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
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
        private ToggleButton expanderButton;

        public FieldExpander()
        {
            Expanded += FieldExpander_Changed;
            Collapsed += FieldExpander_Changed;
        }

        /// <summary>WPF's Expander template names its expander button HeaderSite.</summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            expanderButton = GetTemplateChild("HeaderSite") as ToggleButton;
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

        /// <summary>
        /// Mouse enter, leave and move on the value target view are passed to the expander button, so it can
        /// show its hover state although the pointer is not over the button itself.
        /// </summary>
        internal void ValueTargetViewMouseEnter(object sender, MouseEventArgs e)
        {
            RaiseOnExpanderButton(Mouse.MouseEnterEvent, e);
        }

        internal void ValueTargetViewMouseLeave(object sender, MouseEventArgs e)
        {
            RaiseOnExpanderButton(Mouse.MouseLeaveEvent, e);
        }

        internal void ValueTargetViewMouseMove(object sender, MouseEventArgs e)
        {
            RaiseOnExpanderButton(Mouse.MouseMoveEvent, e);
        }

        /// <summary>Without the button part (another template) the mouse events are not passed on.</summary>
        private void RaiseOnExpanderButton(RoutedEvent routedEvent, MouseEventArgs e)
        {
            if (expanderButton != null)
            {
                expanderButton.RaiseEvent(new MouseEventArgs(e.MouseDevice, e.Timestamp) { RoutedEvent = routedEvent });
            }
        }
    }
}
