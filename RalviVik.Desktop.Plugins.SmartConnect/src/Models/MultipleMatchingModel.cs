/*
 * Keeps a list of configuration and window combinations and the one the user has picked, for a
 * view to bind to. Replacing either property raises a change notification through the base class.
 */
using System.Collections.ObjectModel;
using RalviVik.Desktop.Plugins.SmartConnect.Common.Implementations;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;

namespace RalviVik.Desktop.Plugins.SmartConnect.Models
{
    public class MultipleMatchingModel : PropertyChangedImpl
    {
        private ObservableCollection<ConfigurationWindowCombination> match;
        private ConfigurationWindowCombination selectedMatch;

        public ObservableCollection<ConfigurationWindowCombination> Match
        {
            get
            {
                // The getter creates an empty collection when the field is null, so it never
                // returns null, even after Match is set to null. Adding or removing items does not
                // raise "Match"; the collection raises its own change events.
                if (match == null)
                {
                    match = new ObservableCollection<ConfigurationWindowCombination>();
                }
                return match;
            }
            set
            {
                // Only a new collection reference raises the notification. Setting the same
                // instance again does nothing.
                if (match != value)
                {
                    match = value;
                    OnPropertyChanged("Match");
                }
            }
        }

        public ConfigurationWindowCombination SelectedMatch
        {
            get
            {
                return selectedMatch;
            }
            set
            {
                if (selectedMatch != value)
                {
                    selectedMatch = value;
                    OnPropertyChanged("SelectedMatch");
                }
            }
        }
    }
}
