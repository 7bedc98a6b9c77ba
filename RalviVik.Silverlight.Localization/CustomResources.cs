using System.ComponentModel;

namespace RalviVik.Silverlight.Localization
{
    /// <summary>
    /// Bindable holder of an application's generated resources class; XAML binds to
    /// LocalizedStrings.Key and is refreshed when LocalizedStrings is replaced.
    /// </summary>
    public class CustomResources : INotifyPropertyChanged
    {
        private object localizedStrings;

        public CustomResources()
        {
        }

        public CustomResources(object localizedStrings)
        {
            this.localizedStrings = localizedStrings;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object LocalizedStrings
        {
            get { return localizedStrings; }
            set
            {
                localizedStrings = value;
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("LocalizedStrings"));
                }
            }
        }
    }
}
