/*
 * Code-behind of the login view. Once the view has loaded, it puts keyboard focus on the first
 * empty field, checking organization, then user name, then password. If all three are filled,
 * focus stays where it is.
 */
using System.Windows;
using System.Windows.Controls;


namespace RalviVik.Silverlight.Controls4
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(LoginView_Loaded);
        }

        private void LoginView_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtOrganization.Text))
            {
                txtOrganization.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                txtUserName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtPassword.Password))
                txtPassword.Focus();
        }
    }
}
