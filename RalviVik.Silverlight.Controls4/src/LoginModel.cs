/*
 * Holds the state behind the login form: organization, user name, password, an enable flag for
 * each field, and the available languages and login types. Every setter raises PropertyChanged,
 * which LoginViewModel uses to re-evaluate whether login may be clicked. The string properties
 * turn null into empty, and LoginTypes falls back to a single default type. Login type display
 * names come from the LocalizationHandler, at construction and again on each Localize call.
 */
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.Controls4
{
    
    public class LoginModel : NotifyPropertyChanged
    {
        /// <summary>
        /// The localization handler must not be null: LocalizeCodeBehind runs at the end and calls
        /// it for each login type, and there is always at least one. LoginTypes must therefore be
        /// assigned before LocalizeCodeBehind iterates over it.
        /// </summary>
        public LoginModel(LocalizationHandler localization, LanguageModel[] languages, LoginTypeModel[] loginTypes, string organization, string user, string pass)
        {
            this.Localization = localization;
            this.Languages = languages;
            this.LoginTypes = loginTypes;
            this.Organization = organization;
            this.UserName = user;
            this.Password = pass;
            LocalizeCodeBehind();
        }

        /// <summary>
        /// Builds a model with no languages and only the default login type.
        /// </summary>
        public LoginModel(LocalizationHandler localization, string _organization, string user, string pass)
            : this(localization, null, null, _organization, user, pass)
        {
        }

        public LocalizationHandler Localization { get; private set; }

        private bool _isOrgEnabled = true;
        public bool IsOrgEnabled
        {
            get { return _isOrgEnabled; }
            set { _isOrgEnabled = value; OnPropertyChanged("IsOrgEnabled"); }
        }

        private string _organization;
        public string Organization
        {
            get { return _organization; }
            // Null becomes string.Empty, so the IsNullOrEmpty tests in CanClickLogin see an empty
            // field either way.
            set { _organization = value == null ? string.Empty : value; OnPropertyChanged("Organization"); }
        }

        private bool _isUserNameEnabled = true;
        public bool IsUserNameEnabled
        {
            get { return _isUserNameEnabled; }
            set { _isUserNameEnabled = value; OnPropertyChanged("IsUserNameEnabled"); }
        }

        private bool _isLoginTypeEnabled = true;
        public bool IsLoginTypeEnabled
        {
            get { return _isLoginTypeEnabled; }
            set { _isLoginTypeEnabled = value; OnPropertyChanged("IsLoginTypeEnabled"); }
        }


        private bool _isLoginEnabled = true;
        public bool IsLoginEnabled
        {
            get { return _isLoginEnabled; }
            set { _isLoginEnabled = value; OnPropertyChanged("IsLoginEnabled"); }
        }

        private LoginTypeModel[] _loginTypes;
        public LoginTypeModel[] LoginTypes
        {
            get { return _loginTypes; }
            // Private, so only the constructor sets it, which keeps it non-null for
            // GetDefaultLoginType and LocalizeCodeBehind.
            private set
            {
                _loginTypes = value;
                if (_loginTypes == null)
                    _loginTypes = new LoginTypeModel[] { new LoginTypeModel() { LoginType = RalviVik.Silverlight.Controls4.LoginTypes.RalviVik, DisplayName = "RalviVik login", IsDefault = true } };
                OnPropertyChanged("LoginTypes");
            }
        }

        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value == null ? string.Empty : value; OnPropertyChanged("UserName"); }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value == null ? string.Empty : value; OnPropertyChanged("Password"); }
        }

        private LanguageModel[] _languages;
        public LanguageModel[] Languages
        {
            get { return _languages; }
            set { _languages = value; OnPropertyChanged("Languages"); }
        }

        /// <summary>
        /// Refreshes the login type display names from the current strings, then raises a change
        /// for Localization so anything bound through it updates.
        /// </summary>
        public void Localize()
        {
            LocalizeCodeBehind();
            OnPropertyChanged("Localization");
        }

        public bool HasLanguages
        {
            get { return Languages != null && Languages.Length > 0; }
        }

        /// <summary>
        /// Returns the first language flagged IsDefault, else the first in the list, else null when
        /// there are none. For example, [de, en(IsDefault)] gives en and [de, en] gives de.
        /// </summary>
        public LanguageModel GetDefaultLanguage()
        {
            if (HasLanguages)
            {
                foreach (LanguageModel lang in Languages)
                    if (lang.IsDefault)
                        return lang;
                if (Languages.Length > 0)
                    return Languages[0];
            }
            return null;
        }

        /// <summary>
        /// Gibt den aktuell eingestellten DefaultLogintype zurück
        /// </summary>
        public LoginTypeModel GetDefaultLoginType()
        {
            // Uses the same rule as GetDefaultLanguage. LoginTypes is never null here because its
            // setter substitutes a default.
            foreach (LoginTypeModel loginType in LoginTypes)
                if (loginType.IsDefault)
                    return loginType;

            if (LoginTypes.Length > 0)
                return LoginTypes[0];
            else
                return null;
        }

        private void LocalizeCodeBehind()
        {
            // The key is the enum value's description, so the fixed "RalviVik login" text is
            // replaced by the localized one.
            foreach (LoginTypeModel loginType in LoginTypes)
            {
                string key = EnumDescription.EnumToDescription(loginType.LoginType);
                loginType.DisplayName = Localization.GetLocalizedString(key);
            }
        }
    }
}
