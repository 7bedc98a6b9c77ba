/*
 * Carries the view that was switched to; the constructor sets it once and it is read-only
 * afterwards.
 */
using System;

namespace RalviVik.Desktop.Plugins.Contract
{
    public class ViewChangedEventArgs : EventArgs
    {
        #region Properties

        public Views View { get; private set; }

        #endregion


        #region Constructors

        public ViewChangedEventArgs(Views view)
        {
            View = view;
        }

        #endregion
    }
}
