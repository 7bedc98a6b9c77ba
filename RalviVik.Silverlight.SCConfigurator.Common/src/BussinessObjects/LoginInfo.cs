/*
 * Holds one sign-in's service session, login token, user, password and organization as plain
 * settable properties, with no checks or change notification.
 */
using RalviVik.WAFServices;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class LoginInfo
    {
        public ClientServiceSession Session { get; set; }

        public string LoginToken { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string Organization { get; set; }
    }
}
