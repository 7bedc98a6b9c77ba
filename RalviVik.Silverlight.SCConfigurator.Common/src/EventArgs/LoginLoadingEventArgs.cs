/*
 * Carries the start of a login: the time it began, the LoginInfo being used, and an untyped Tag.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    public class LoginLoadingEventArgs
    {
        public DateTime LoginStartedTime { get; set; }

        public LoginInfo LoginInformation { get; set; }

        public object Tag { get; set; }
    }
}
