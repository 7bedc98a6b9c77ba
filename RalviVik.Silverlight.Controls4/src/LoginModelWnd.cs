/*
 * Wraps a LoginModel for the login window; the model is fixed once constructed.
 */
namespace RalviVik.Silverlight.Controls4
{
    public class LoginModelWnd
    {
        public LoginModelWnd(LoginModel loginModel)
        {
            LoginModel = loginModel;
        }

        public LoginModel LoginModel
        {
            get;
            private set;
        }
    }
}
