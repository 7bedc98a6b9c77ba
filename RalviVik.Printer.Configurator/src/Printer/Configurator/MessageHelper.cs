/*
 * Turns the Error of a failed service result into a localized error dialog. The public overloads
 * for both result families only pull out Error and pass it to ShowError, which uses the locator's
 * DialogService when one exists and a plain MessageBox otherwise. The other helpers choose the
 * error texts for anchors and zones.
 */
using System;
using System.Windows;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator
{
    /// <summary>
    /// Error texts and dialogs for failed platform and recognition service calls.
    /// </summary>
    public static class MessageHelper
    {
        public static void ShowServiceError(RenderingServiceResult result)
        {
            ShowServiceError(result, null);
        }

        public static void ShowServiceError(RenderingServiceResult result, Action<INotificationMessageArgs> callback)
        {
            // A null result or a null Error still opens the dialog, with an empty secondary text.
            ShowError(result != null ? result.Error : null, callback);
        }

        public static void ShowServiceError(RecognitionServiceResult result)
        {
            ShowServiceError(result, null);
        }

        public static void ShowServiceError(RecognitionServiceResult result, Action<INotificationMessageArgs> callback)
        {
            ShowError(result != null ? result.Error : null, callback);
        }

        private static void ShowError(Exception error, Action<INotificationMessageArgs> callback)
        {
            // The same "Locator" resource lookup that BaseServiceModel.Locator uses; it gives null
            // until the resource is registered.
            var locator = Application.Current != null && Application.Current.Resources.Contains("Locator")
                ? Application.Current.Resources["Locator"] as ViewModelLocator : null;
            string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
            string mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_ServiceError");
            string secondaryText = error != null ? error.Message : string.Empty;
            string okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            // The callback goes only to the dialog service; the MessageBox path never invokes it.
            if (locator != null && locator.DialogService != null)
            {
                locator.DialogService.ShowError(title, mainText, secondaryText, okBtnText, callback);
            }
            else
            {
                MessageBox.Show(mainText + "\n" + secondaryText, title, MessageBoxButton.OK);
            }
        }

        public static string GetAnchorErrorText(FindAnchorResult result)
        {
            // Gives an empty string, not null, when there is no result or no error.
            return result != null && result.Error != null ? result.Error.Message : string.Empty;
        }

        public static string GetZoneErrorTooltip(RecognizeZoneResult result)
        {
            // Only NoZoneFoundException gets its own text; any other error, a missing error or a
            // null result falls through to the generic text.
            if (result != null && result.Error is NoZoneFoundException)
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_RecognitionError_NoZoneFound");
            }

            return App.Instance.Localization.GetLocalizedString("DWPC_RecognitionError_NoRecognitionResult");
        }
    }

    /// <summary>
    /// A plain message box with the given text.
    /// </summary>
    public static class DWMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }
    }

    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action immediately for each item, in enumeration order.
        /// </summary>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }
    }
}
