/*
 * Shows a test run's results from a TestResultsVM that serves as the DataContext. The column
 * headers are localized when the template is applied. Save results writes the whole
 * ExecutionResult to a file the user picks, as XML. Close raises ButtonClicked with
 * MessageBoxResult.None and the hosting window, and the subscriber decides what to do with them.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class TestResultsDialog : UserControl
    {
        private LocalizationHandler LangHandler;
        ChildWindow window;
        public event PublicDelegates.ButtonClickedHandler ButtonClicked;   

        public TestResultsDialog(ChildWindow wnd)
        {
            window = wnd;
            InitializeComponent();
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            // The DataContext must already be a TestResultsVM at this point: a null one makes the
            // LocalizationHandler access throw, and any other type fails the cast.
            LangHandler = ((TestResultsVM)DataContext).LocalizationHandler;
            colElement.Header = LangHandler.GetLocalizedString("Configurator_TestResultsDialog_colElement");
            colMessage.Header = LangHandler.GetLocalizedString("Configurator_TestResultsDialog_colMessage");
            colName.Header = LangHandler.GetLocalizedString("Configurator_TestResultsDialog_colName");
            colStep.Header = LangHandler.GetLocalizedString("Configurator_TestResultsDialog_colStep");
            colType.Header = LangHandler.GetLocalizedString("Configurator_TestResultsDialog_colType");
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonClicked != null)
            {
                // None marks a plain close, since this dialog has no accept or reject answer to
                // report.
                ButtonClicked(this, new MessageBoxButtonClickEventArgs
                                        {
                                            MessageResult = MessageBoxResult.None,
                                            Window = window
                                        });
            }
        }

        private void btnSaveResults_Click(object sender, RoutedEventArgs e)
        {
            // The type check makes the button do nothing when the DataContext is not a
            // TestResultsVM.
            if (DataContext is TestResultsVM) 
            {
                var vm = (TestResultsVM) DataContext;

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;

                bool? dialogResult = saveFileDialog.ShowDialog();

                // This is true only when the user confirmed a file; a cancelled dialog gives
                // false, and nothing is written.
                if (dialogResult.GetValueOrDefault() && dialogResult.HasValue)
                {
                    // OpenFile returns a stream for the chosen file; the using block closes it
                    // once the serializer has written the result.
                    using (Stream fileStream = saveFileDialog.OpenFile())
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ExecutionResultType));
                        serializer.Serialize(fileStream, vm.ExecutionResult);                        
                    }
                }                
            }
        }

    }
}
