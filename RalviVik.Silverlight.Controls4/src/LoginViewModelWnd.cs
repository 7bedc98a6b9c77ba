/*
 * Window-level view model that wraps a LoginModelWnd and builds a LoginViewModel over its
 * LoginModel, which must not be null.
 */
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Controls4
{
    public class LoginViewModelWnd : NotifyPropertyChanged
    {
        public LoginViewModelWnd(LoginModelWnd model)
        {
            this.Model = model;
            this.LoginViewModel = new LoginViewModel(model.LoginModel);
        }

        public LoginModelWnd Model { get; private set; }
        public LoginViewModel LoginViewModel { get; private set; }
    }
}
