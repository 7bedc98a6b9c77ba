/*
 * ChildWindow that implements IWAFChildWindow, tracks in IsOpened whether it is open and raises
 * its own Opened event after the base open handling. A close attempt is cancelled while IsOpened
 * is false, and OnClosed clears the flag again. The interface's Closed, Closing, Show and Close
 * members pass straight to the ChildWindow ones, and TitlebarIcon is a plain Uri property.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class WAFChildWindow : ChildWindow, IWAFChildWindow
    {
        #region IWAFChildWindow eventing
        
        public WAFChildWindow()
        {
            IsOpened = false;
            this.DefaultStyleKey = typeof(WAFChildWindow);
        }
        
        public bool IsOpened { get; protected set; }

        public string WindowName { get; set; }

        protected override void OnOpened()
        {
            base.OnOpened();
            // The flag is set before Opened fires, so handlers already see IsOpened as true.
            IsOpened = true;
            if (Opened != null)
            {
                Opened(this, EventArgs.Empty);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            IsOpened = false;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Covers both a close requested before OnOpened has run and a second close after
            // OnClosed has cleared the flag.
            if (IsOpened == false)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        public event EventHandler Opened;

        event EventHandler IWAFChildWindow.Closed
        {
            add { base.Closed += value; }
            remove { base.Closed -= value; }
        }

        event EventHandler<System.ComponentModel.CancelEventArgs> IWAFChildWindow.Closing
        {
            add { base.Closing += value; }
            remove { base.Closing -= value; }
        }

        void IWAFChildWindow.Show()
        {
            base.Show();
        }

        void IWAFChildWindow.Close()
        {
            base.Close();
        }

        
        #endregion

        #region TitlebarIcon
        public static readonly DependencyProperty TitlebarIconProperty =
                            DependencyProperty.Register("TitlebarIcon", typeof(Uri), typeof(WAFChildWindow), null);

        public Uri TitlebarIcon
        {
            get
            {
                return (Uri)GetValue(TitlebarIconProperty);
            }
            set
            {
                SetValue(TitlebarIconProperty, value);
            }
        }
        #endregion
    }
}
