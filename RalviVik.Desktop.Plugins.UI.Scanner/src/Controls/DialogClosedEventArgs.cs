/*
 * Event data reporting whether a dialog was accepted. The constructor writes the backing field
 * directly, and handlers may later overwrite the result through the public setter.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class DialogClosedEventArgs : EventArgs
    {
        private bool dialogResult;

        public bool DialogResult
        {
            get
            {
                return dialogResult;
            }

            set
            {
                this.dialogResult = value;
            }
        }

        public DialogClosedEventArgs(bool dialogResult)
        {
            this.dialogResult = dialogResult;
        }
    }
}
