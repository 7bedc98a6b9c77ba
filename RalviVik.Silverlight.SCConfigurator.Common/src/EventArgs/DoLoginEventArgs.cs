/*
 * Carries an AfterLoginOperation value, a flag marking a re-login, and an untyped Tag for caller
 * data.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    public class DoLoginEventArgs
    {
        public AfterLoginOperation Operation { get; set; }

        public bool IsReLogin { get; set; }

        public object Tag { get; set; }
    }
}
