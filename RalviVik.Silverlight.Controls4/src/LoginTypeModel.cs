/*
 * One login type option in the form. Only DisplayName raises PropertyChanged, so relabelling after
 * a language change reaches the view; LoginType and IsDefault do not.
 */
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Controls4
{
    public class LoginTypeModel : NotifyPropertyChanged
    {
        public LoginTypes LoginType { get; set; }

        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; OnPropertyChanged("DisplayName"); }
        }
        
        public bool IsDefault { get; set; }
    }
}
