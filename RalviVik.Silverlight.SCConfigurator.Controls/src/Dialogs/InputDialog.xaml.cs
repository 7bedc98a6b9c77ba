/*
 * Asks the user for a line of text below a message. It reports the answer by raising ButtonClicked
 * with Yes or No, the hosting window, and the typed text in Tag, and leaves closing the window to
 * the subscriber.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class InputDialog : UserControl
    {
        ChildWindow window;
        public event PublicDelegates.ButtonClickedHandler ButtonClicked;   

        public InputDialog(string Msg, ChildWindow wnd)
        {
            InitializeComponent();
            window = wnd;
            txtMessage.Text = Msg;
        }

        /// <summary>
        /// Without a subscriber the click does nothing and the window stays open.
        /// </summary>
        private void OnButtonClicked(MessageBoxResult result, string input, ChildWindow wnd)
        {
            if (ButtonClicked != null)
            {
                ButtonClicked(this, new MessageBoxButtonClickEventArgs
                {
                    MessageResult = result,
                    Window = wnd,
                    Tag = input
                });
            }
        }

        /// <summary>
        /// The typed text is sent on No as well, so handlers must check MessageResult before using
        /// Tag.
        /// </summary>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.No, this.txtInput.Text, window);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.Yes, this.txtInput.Text, window);           
        }
    }
}
