using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Pops up a window that asks for login data
    /// </summary>
    public partial class LoginViewWnd : ChildWindow
    {
            /// <summary>
            /// Wires the view model's Click and LanguageChanged events to this window's Login and
            /// LanguageChanged events.
            /// </summary>
            public LoginViewWnd(LoginModelWnd modelWnd)
            {
                ViewModelWnd = new LoginViewModelWnd(modelWnd);

                ViewModelWnd.LoginViewModel.Click += new EventHandler(LoginViewModel_Click);

                ViewModelWnd.LoginViewModel.LanguageChanged += new EventHandler(LoginViewModel_LanguageChanged);

                // DataContext is set only on Loaded, so bindings in the XAML resolve after the
                // window loads.
                Loaded += new RoutedEventHandler(LoginViewWnd_Loaded);

                InitializeComponent();
            }

            public override void OnApplyTemplate()
            {
                base.OnApplyTemplate();

                // Change the color of the titlebar.
                Border chrome = GetTemplateChild("Chrome") as Border;
                // Templates without a "Chrome" part keep their default titlebar.
                if (chrome != null)
                {
                    // This is an opaque blue (alpha 255).
                    chrome.Background = new SolidColorBrush(Color.FromArgb(255, 0, 83, 141));
                    List<FrameworkElement> elements = new List<FrameworkElement>();
                    ObjectUtilities.GetChildsOfType(chrome, elements, typeof(ContentControl));
                    if (elements.Count > 0)
                    {
                        // Only the first ContentControl found under the chrome gets the title
                        // colors.
                        ContentControl presenter = elements[0] as ContentControl;
                        if (presenter != null)  // changes color of title
                        {
                            presenter.Foreground = new SolidColorBrush(Colors.White);
                            presenter.FontWeight = FontWeights.Normal;
                        }
                    }
                }
            }

            /// <summary>
            /// Triggers an 'Login' event
            /// </summary>
            public event EventHandler<LoginEventArgs> Login;

            /// <summary>
            /// Triggers an 'LanguageChanged' event
            /// </summary>
            public event EventHandler<LanguageChangedEventArgs> LanguageChanged;

            private LoginViewModelWnd ViewModelWnd { get; set; }

             /// <summary>
             /// Wraps the raw values in the models, then delegates to the model constructor.
             /// </summary>
             public LoginViewWnd(LocalizationHandler localization, string organization, string user, string pass):this(new LoginModelWnd(new LoginModel(localization, organization, user, pass)))
            {
            }

            /// <summary>
            /// Binds the data context of the control to the view model when the form is loaded.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            void LoginViewWnd_Loaded(object sender, RoutedEventArgs e)
            {
                if (ViewModelWnd != null)
                {
                    DataContext = ViewModelWnd;
                }
            }

            /// <summary>
            /// Handles the Click event of the LoginViewModel control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            void LoginViewModel_Click(object sender, EventArgs e)
            {
                // With no subscriber, a login click does nothing.
                if (Login != null)
                {
                    // Values are read from the model at click time, so they hold what the user
                    // typed.
                    Login(this, new LoginEventArgs(ViewModelWnd.LoginViewModel.Model.Organization, ViewModelWnd.LoginViewModel.Model.UserName, ViewModelWnd.LoginViewModel.Model.Password));
                }
            }

            /// <summary>
            /// Handles the LanguageChanged event of the LoginViewModel control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            void LoginViewModel_LanguageChanged(object sender, EventArgs e)
            {
                if (LanguageChanged != null)
                {
                    // Passes the language selected at the moment of the change.
                    LanguageChanged(this, new LanguageChangedEventArgs(ViewModelWnd.LoginViewModel.SelectedLanguage));
                }
            }
    }

}
