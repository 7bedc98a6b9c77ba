/*
 * Carries the object reported as the source of a button click.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    public class ButtonClickedEventArgs
    {
        public object Sender { get; set; }
    }
}
