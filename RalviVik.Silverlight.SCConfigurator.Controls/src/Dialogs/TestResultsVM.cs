/*
 * Wraps a test ExecutionResultType for display. It counts the error and warning messages once, at
 * construction. From those counts it derives the count strings, a localized status text and a
 * status icon, and errors take precedence over warnings.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public class TestResultsVM : NotifyPropertyChanged
    {
        /// <summary>
        /// These counts are fixed in the constructor; replacing Messages later updates neither them
        /// nor the properties built on them.
        /// </summary>
        int errNum;
        int warrNum;

        public TestResultsVM(ExecutionResultType exType, LocalizationHandler lh)
        {
            ExecutionResult = exType;
            LocalizationHandler = lh;
            // Messages reads through ExecutionResult, so the result and its Messages container
            // must be non-null before the counting runs.
            errNum = CountMessages(Messages, MessageSeverityType.Error);
            warrNum = CountMessages(Messages, MessageSeverityType.Warning);
        }

        public LocalizationHandler LocalizationHandler { get; set; }

        public ObservableCollection<ExecutionMessageType> Messages
        {
            get
            {
                // This passes straight through to the wrapped result, so reads and writes act on
                // ExecutionResult itself.
                return ExecutionResult.Messages.Message;
            }

            set
            {
                ExecutionResult.Messages.Message = value;
            }
        }

        public ExecutionResultType ExecutionResult { get; private set; }

        public String WarningsCount
        { 
            get 
            {
                return warrNum.ToString();
            }
        }
        public String ErrorsCount 
        {
            get
            {
                return errNum.ToString();
            }
        }

        public String TestStatusText
        {
            get 
            {
                // Errors take precedence over warnings. For example, one error and three warnings
                // give the error text, and zero of both give the success text.
                if (errNum > 0)
                {
                    return LocalizationHandler.GetLocalizedString("Configurator_TestResultsDialog_txtError");

                }
                if (warrNum > 0)
                {
                    return LocalizationHandler.GetLocalizedString("Configurator_TestResultsDialog_txtWarning");
                }
                else
                {
                    return LocalizationHandler.GetLocalizedString("Configurator_TestResultsDialog_txtSuccess");
                }
            }
        }

        /// <summary>
        /// Counts the messages whose Severity equals msgType. For the severities Error, Warning,
        /// Error it returns 2 for Error and 1 for Warning, and an empty collection gives 0.
        /// </summary>
        private int CountMessages(ObservableCollection<ExecutionMessageType> Messages, MessageSeverityType msgType)
        {
            int result = 0;
            foreach (ExecutionMessageType msg in Messages)
            {
                if(msg.Severity == msgType)
                    result++;
            }
            return result;
        }

        public Uri StatusIcon 
        {
            get 
            {
                // Uses the same precedence as TestStatusText, so the icon matches the status text;
                // the icons load from the SCConfigurator assembly.
                if (errNum > 0)
                {
                    return new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/error_32.png", UriKind.Relative);
                }
                if (warrNum > 0)
                {
                    return new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/warning_32.png", UriKind.Relative);
                }
                else
                {
                    return new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/info_32.png", UriKind.Relative);
                }
            }
        }
    }
}
