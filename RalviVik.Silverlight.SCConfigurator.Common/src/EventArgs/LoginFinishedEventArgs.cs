/*
 * Carries the outcome of a login: the time it finished, the LoginInfo used, any exception in
 * LoginError, and an untyped Tag.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    public class LoginFinishedEventArgs
    {
        public DateTime LoginFinishedTime { get; set; }

        public LoginInfo LoginInformation { get; set; }

        public Exception LoginError { get; set; }

        public object Tag { get; set; }
    }
}
