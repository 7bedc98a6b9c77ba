/*
 * Declares a Prism event for opening the login window, with an empty payload.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.Controls4.DWLogin.Events
{
    public class OpenLoginWndEvent : CompositePresentationEvent<OpenLoginArgs>
    {
    }

    public class OpenLoginArgs
    {
    }
}
