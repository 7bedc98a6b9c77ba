/*
 * Lets the user pick one of the given configurations from a list sorted by name, with the first
 * one preselected. After OK is clicked, the chosen item is available in Result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Views
{
    public partial class FeedbackSelectionV : UserControl
    {
        /// <summary>
        /// Null until OK is clicked, and null afterwards if no item was selected.
        /// </summary>
        public SmartConnectConfigurationEssentials Result { get; private set; }

        public FeedbackSelectionV(IEnumerable<SmartConnectConfigurationEssentials> configurations)
        {
            InitializeComponent();
            infoTextBlock.Text = Properties.Resources.FeedbackSelectionV_Info;
            // OrderBy is deferred, so the sort is run once to fill the list and again for
            // FirstOrDefault. Both runs start with the same item.
            var sortedConfigurations = configurations.OrderBy(x => x.Name);
            configurationSelectionBox.ItemsSource     = new List<SmartConnectConfigurationEssentials>(sortedConfigurations);
            configurationSelectionBox.SelectedItem = sortedConfigurations.FirstOrDefault();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Then closes the window whose direct content this control is.
            Result = configurationSelectionBox.SelectedItem as SmartConnectConfigurationEssentials;
            (Parent as Window).Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Clears Result so the caller sees no selection.
            Result = null;
        }
    }
}
