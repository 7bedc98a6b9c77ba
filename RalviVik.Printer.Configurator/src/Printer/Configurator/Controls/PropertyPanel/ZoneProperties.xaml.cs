/*
 * Code-behind for the zone property panel. On load, if the data context is a
 * PCElementVM<ZoneDef,Zone> with an elements panel view model, it asks that view model to raise an
 * element-changed notification after a delay of 50. Its spinner handlers remember a
 * RadNumericUpDown value when the spinner gets focus. When focus leaves, they send
 * ZoneLayoutEditingFinishedEventArgs through the default MVVM Light messenger only if the value
 * has changed.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;

#endregion

namespace RalviVik.Printer.Configurator.Controls.PropertyPanel
    {
    public partial class ZoneProperties
        {

        #region Construction
        public ZoneProperties()
            {
            InitializeComponent();

            Loaded += ZoneProperties_Loaded;
            }
        #endregion

        #region Event Handlers

        private void ZoneProperties_Loaded(object sender, RoutedEventArgs e)
            {
            if (DataContext != null)
                {
                // A data context of any other type is skipped without error, and no notification
                // is raised.
                var wrapper = DataContext as PCElementVM<ZoneDef,Zone>;
                if (wrapper != null)
                    if (wrapper.ElementsPanelVM != null)
                        {
                        wrapper.ElementsPanelVM.RaiseElementChangedAfterDelay(50);
                        }
                }
            }
        /// <summary>
        /// One field is shared by every spinner that uses these handlers, so it only holds the
        /// value seen at the most recent GotFocus.
        /// </summary>
        private double? numericUpDownGotFocusValue;

        private void numericUpDown_GotFocus(object sender, RoutedEventArgs e)
            {
            var upDown = sender as RadNumericUpDown;
            // Assumes the sender is a RadNumericUpDown; an empty spinner holds null here.
            numericUpDownGotFocusValue = upDown.Value;
            }

        private void numericUpDown_LostFocus(object sender, RoutedEventArgs e)
            {
            var upDown = sender as RadNumericUpDown;
            double? lostFocusValue = upDown.Value;
            // Nullable comparison: null to null counts as unchanged, while null to 5 or 5 to null
            // counts as changed, so clearing or filling a spinner also sends the message.
            if (numericUpDownGotFocusValue != lostFocusValue)
                {
                Messenger.Default.Send(new ZoneLayoutEditingFinishedEventArgs(DataContext));
                }
            }
        #endregion
        }
    }
