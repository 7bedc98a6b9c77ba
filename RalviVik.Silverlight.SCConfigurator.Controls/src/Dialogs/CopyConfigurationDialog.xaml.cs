/*
 * Dialog content with Apply and Cancel buttons that does no copying itself. Each button raises
 * ButtonClicked with OK or Cancel and the hosting ChildWindow, which leaves both the copy and the
 * closing of the window to the subscriber.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class CopyConfigurationDialog : UserControl
    {
        /// <summary>
        /// The ChildWindow hosting this content, passed through in the event args so the handler
        /// can close it.
        /// </summary>
        ChildWindow window;
        public event PublicDelegates.ButtonClickedHandler ButtonClicked;    

        public CopyConfigurationDialog(ChildWindow wnd)
        {
            InitializeComponent();            
            window = wnd;
        }

        /// <summary>
        /// With no subscriber attached, the click is dropped and the window stays open.
        /// </summary>
        private void OnButtonClicked(MessageBoxResult result, ChildWindow wnd)
        {
            if (ButtonClicked != null)
            {
                ButtonClicked(this, new MessageBoxButtonClickEventArgs
                                        {
                                            MessageResult = result,
                                            Window = wnd
                                        });
            }
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.OK, window);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.Cancel, window);        
        }
    }
}
