/*
 * Event data that carries login credentials: organization, user name and password. All three are
 * set once in the constructor and are read-only afterwards.
 */
using System;

namespace RalviVik.Silverlight.Controls4
{
    public class LoginEventArgs : EventArgs
    {
        public LoginEventArgs(string org, string user, string pass)
        {
            Organization = org;
            UserName = user;
            Password = pass;
        }

        public string Organization { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
    }
}
