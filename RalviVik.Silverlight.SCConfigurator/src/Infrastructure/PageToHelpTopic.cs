/*
 * Maps a wizard page number, given as an int matching a SmartConnectConfiguratorPage member, to
 * the help topic for that page, for use as a binding converter; a page number with no matching
 * case yields null.
 */
using System;
using System.Windows.Data;
using RalviVik.WebClientSettings.Help;
using RalviVik.Silverlight.SCConfigurator.Common;

namespace RalviVik.Silverlight.SCConfigurator.Infrastructure
{
    public class PageToHelpTopic : IValueConverter
    {
        public object Convert(
             object value,
             Type targetType,
             object parameter,
             System.Globalization.CultureInfo culture)
        {
            // The bound value must be a boxed int; a null value, or a value boxed as another type,
            // throws on this unboxing.
            int page = (int)value;
            
            switch (page)
            {
                case (int)SmartConnectConfiguratorPage.StartPage :
                    return Topics.SmartConnectConfigurator_Start;

                case (int)SmartConnectConfiguratorPage.ChooseRepository:
                    return Topics.SmartConnectConfigurator_SelectFileCabinet;

                case (int)SmartConnectConfiguratorPage.CaptureWindow:
                    return Topics.SmartConnectConfigurator_CaptureWindow;

                case (int)SmartConnectConfiguratorPage.AssignmentPage:
                    return Topics.SmartConnectConfigurator_AssignFields;

                case (int)SmartConnectConfiguratorPage.TestAndPublish:
                    return Topics.SmartConnectConfigurator_TestAndPublish;

                default:
                    return null;

            }
        }

        /// <summary>
        /// Converting from a topic back to a page is not supported, so bindings that use this
        /// converter must stay one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
