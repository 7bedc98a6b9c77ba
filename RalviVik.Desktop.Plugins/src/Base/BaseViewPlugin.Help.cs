using System.Windows;
using RalviVik.Help;

namespace RalviVik.Desktop.Plugins.Base
{
    public abstract partial class BaseViewPlugin
    {
        /// <summary>
        /// Opens the help of a topic; a failure is shown to the user under the given title.
        /// </summary>
        protected void ShowHelp(HelpItem helpItem, string messageBoxTitle)
        {
            try
            {
                DWHelp.Open(helpItem);
            }
            catch (HelpException ex)
            {
                logger.Error("Opening help failed.", ex);
                if (FrameworkFacade != null)
                    FrameworkFacade.Show(MessageBoxImage.Error, ex.Message, messageBoxTitle);
            }
        }
    }
}
