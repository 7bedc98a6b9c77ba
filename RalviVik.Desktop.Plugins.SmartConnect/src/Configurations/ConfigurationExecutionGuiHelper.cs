using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations;
using RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    /// <summary>
    /// Runs configurations for the user: matches them to the open windows (asking on several
    /// matches), shows the execution errors, else hands the field values to the web integration.
    /// </summary>
    public static class ConfigurationExecutionGuiHelper
    {
        public static void ExecuteConfigurationsAndShowDialogs(IEnumerable<SmartConnectHeader> headers, IWebIntegration webIntegration)
        {
            var processor = new ConfigurationExecProcess(new MatchesHandlerGui(), ApplicationHolder.OcrFacade);
            // All captioned windows found from the root are tried. MatchesHandlerGui asks the user
            // when several windows match.
            processor.Run(headers, WindowsHelper.GetCaptionedWindowsDeep(IntPtr.Zero).ToArray());
            ShowResultOrIntegrate(processor, webIntegration);
        }

        public static void ExecuteConfigurationAtWindowAndShowDialogs(SmartConnectConfiguration config, IntPtr hWnd, IWebIntegration webIntegration)
        {
            var processor = new ConfigurationExecProcess(new MatchesHandlerGui(), ApplicationHolder.OcrFacade);
            // Only the given window is tried.
            processor.Run(config, new[] { hWnd });
            ShowResultOrIntegrate(processor, webIntegration);
        }

        private static void ShowResultOrIntegrate(ConfigurationExecProcess processor, IWebIntegration webIntegration)
        {
            // An aborted run shows nothing and hands nothing to the integration.
            if (processor.ExecutionAborted)
            {
                return;
            }
            // Errors take precedence. The web integration runs only when the run was not aborted
            // and has no errors.
            if (processor.HasErrors)
            {
                MessagesView.Show(MessageModel.ErrorDetailedMessageTemplate(ApplicationHolder.LocalizationFacade.GetTranslation("CannotExecuteConfiguration"), processor.ExecutionErrorsOnly, processor.ExecutedConfiguration));
                return;
            }
            webIntegration.Run(processor.ExecutedConfiguration, processor.FieldValuesMap);
        }
    }
}
