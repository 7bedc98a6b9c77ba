/*
 * Marks a property that PageVM re-announces through a change notification each time its page is
 * navigated to, when Notify is true.
 */
using System;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class NavigationNotifyAttribute : Attribute
    {
        public NavigationNotifyAttribute(bool notify)
        {
            this._Notify = notify;
        }

        public bool Notify
        {
            get { return this._Notify; }
            set { this._Notify = value; }
        }

        private bool _Notify;
    }
}
