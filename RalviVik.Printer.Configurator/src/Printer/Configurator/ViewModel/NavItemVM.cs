/*
 * Holds the bindable state of one navigation button: whether it can be used, the page URI it leads
 * to, its left-edge outline margin and its label. Each setter returns early when the value is
 * unchanged, so change notifications are raised only for real changes and use the public
 * property-name constants.
 */
using System.Windows;
using RalviVik.Printer.Configurator.Wrappers;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class NavItemVM : VM
    {
        #region Constructors

        public NavItemVM(bool _isEnabled, string _uri, Thickness _outline, string _text)
        {
            this.IsEnabled = _isEnabled;
            this.Uri = _uri;
            this.Outline = _outline;
            this.Text = _text;
        }

        #endregion Constructors

        #region Properties

        public bool IsEnabled
        {
            get { return this.isEnabled; }

            set
            {
                // Skipping equal values keeps bindings from refreshing when the navigation panel
                // re-applies the same enabled state to every item.
                if (this.isEnabled == value)
                {
                    return;
                }

                this.isEnabled = value;
                RaisePropertyChanged(IsEnabledPropertyName);
            }
        }

        public string Uri
        {
            get { return this.uri; }

            set
            {
                if (this.uri == value)
                {
                    return;
                }

                this.uri = value;
                RaisePropertyChanged(UriPropertyName);
            }
        }

        public Thickness Outline
        {
            get { return this.outline; }

            set
            {
                // Thickness compares all four sides by value, so assigning an equal new Thickness
                // raises nothing.
                if (this.outline == value)
                {
                    return;
                }

                this.outline = value;
                RaisePropertyChanged(OutlinePropertyName);
            }
        }

        public string Text
        {
            get { return this.text; }

            set
            {
                if (this.text == value)
                {
                    return;
                }

                this.text = value;
                RaisePropertyChanged(TextPropertyName);
            }
        }

        public const string IsEnabledPropertyName = "IsEnabled";

        public const string UriPropertyName = "Uri";

        public const string OutlinePropertyName = "Outline";

        public const string TextPropertyName = "Text";

        /// <summary>
        /// These defaults hold only until the constructor assigns each property.
        /// </summary>
        private bool isEnabled = false;

        private string uri = "";

        private Thickness outline = new Thickness();

        private string text = "";

        #endregion Properties
    }
}
