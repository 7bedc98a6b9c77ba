/*
 * Presents a LoginModel to the login view: the selected language and login type, whether the
 * language choice is shown, and three commands. LoginClick and EnterPressed both end in
 * OnLoginClicked, which raises Click only when login is enabled and organization, user name and
 * password are all filled. LanguageChangedCmd switches the localization culture to the selected
 * language. Once the new strings have loaded, it relocalizes the model and raises LanguageChanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using RalviVik.Silverlight.Common;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.Controls4
{
    public class LoginViewModel : NotifyPropertyChanged
    {
        public event EventHandler Click;
        public event EventHandler LanguageChanged;

        public DelegateCommand<object> LoginClick { get; set; }
        public DelegateCommand<object> EnterPressed { get; set; }
        public DelegateCommand<object> LanguageChangedCmd { get; set; }

        public LoginViewModel(LoginModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            this.Model = model;

            // Any model property change makes LoginClick re-query CanClickLogin, so the button's
            // enabled state follows the typed fields.
            Model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);

            if (Model.HasLanguages)
            {
                IsLanguagesVisible = Visibility.Visible;
                SelectedLanguage = Model.GetDefaultLanguage();
            }
            else
                IsLanguagesVisible = Visibility.Collapsed;

            SelectedLoginType = Model.GetDefaultLoginType();

            LoginClick = new DelegateCommand<object>(OnLoginClicked, (c) => this.CanClickLogin(c));
            // This command has no can-execute check, so Enter always reaches OnLoginClicked, which
            // runs the CanClickLogin test itself.
            EnterPressed = new DelegateCommand<object>(OnLoginClicked);
            LanguageChangedCmd = new DelegateCommand<object>(OnLanguageChanged);
        }

        public LoginModel Model { get; private set; }
        /// <summary>
        /// Set once in the constructor with no change notification; it is Visible when the model
        /// has at least one language.
        /// </summary>
        public Visibility IsLanguagesVisible { get; private set; }

        private LanguageModel selectedLanguage;
        public LanguageModel SelectedLanguage
        {
            get
            {
                return selectedLanguage;
            }
            set
            {
                if (value != selectedLanguage)
                {
                    selectedLanguage = value;
                    OnPropertyChanged("SelectedLanguage");
                }
            }
        }

        private LoginTypeModel selectedLoginType;
        public LoginTypeModel SelectedLoginType
        {
            get
            {
                return selectedLoginType;
            }
            set
            {
                selectedLoginType = value;
                OnPropertyChanged("SelectedLoginType");
            }
        }

        /// <summary>
        /// The command parameter is ignored. For example, organization "org1", user "u" and an
        /// empty password give false.
        /// </summary>
        private bool CanClickLogin(object o)
        {
            return Model.IsLoginEnabled && !string.IsNullOrEmpty(Model.Organization) &&
                    !string.IsNullOrEmpty(Model.UserName) && !string.IsNullOrEmpty(Model.Password);
        }

        #region "Events"
        private void OnLoginClicked(object o)
        {
            if (Click != null && CanClickLogin(o))
                Click(this, EventArgs.Empty);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.LoginClick.RaiseCanExecuteChanged();
        }
        #endregion

        private void OnLanguageChanged(object o)
        {
            // Subscribed before the load starts, so completion is caught even if loading finishes
            // synchronously. The handler removes itself, so each subscription fires once.
            Model.Localization.LocalizedStringsChanged += new LocalizationHandler.LocalizedStringsChangedDelegate(Localization_LocalizedStringsChanged);
            Model.Localization.ChangeCulture(selectedLanguage.Name);
            Model.Localization.LoadLocalizedStrings();
        }

        void Localization_LocalizedStringsChanged(object sender, LocalizedStringsChangedArgs args)
        {
            // Removing a new delegate instance works because delegates compare by target and
            // method, so this detaches the one added in OnLanguageChanged.
            Model.Localization.LocalizedStringsChanged -= new LocalizationHandler.LocalizedStringsChangedDelegate(Localization_LocalizedStringsChanged);
            Model.Localize();

            if (LanguageChanged != null)
                LanguageChanged(this, EventArgs.Empty);
        }
    }
}
