// Stand-in for Silverlight's System.Windows.Controls.ChildWindow: a window over the application that is shown,
// raises Opened, and closes with a result (setting DialogResult closes it).
using System;
using System.ComponentModel;
using System.Windows;

namespace System.Windows.Controls
{
    public class ChildWindow : Window
    {
        public static readonly DependencyProperty HasCloseButtonProperty =
            DependencyProperty.Register("HasCloseButton", typeof(bool), typeof(ChildWindow), new PropertyMetadata(true));

        private bool? dialogResult;

        public ChildWindow()
        {
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        /// <summary>Whether the window offers its own close button; without it the window closes only from code.</summary>
        public bool HasCloseButton
        {
            get { return (bool)GetValue(HasCloseButtonProperty); }
            set { SetValue(HasCloseButtonProperty, value); }
        }

        /// <summary>The result the window closed with; setting it closes the window.</summary>
        public new bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        /// <summary>Raised while the window closes; a handler may cancel.</summary>
        public new event EventHandler<CancelEventArgs> Closing;

        /// <summary>Shows the window over the application's main window and raises OnOpened.</summary>
        public new void Show()
        {
            var main = Application.Current == null ? null : Application.Current.MainWindow;
            if (main != null && main != this && main.IsVisible && Owner == null) Owner = main;
            base.Show();
            OnOpened();
        }

        protected virtual void OnOpened()
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            var handler = Closing;
            if (handler != null) handler(this, e);
        }
    }
}
