using System;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Notification message arguments that carry the configuration the message asks about.
    /// </summary>
    public class ConfigMessageArgs : NotificationMessageArgs
    {
        public ConfigMessageArgs(string title, string mainText, string secondaryText, string okBtnText,
            string yesBtnText, string noBtnText, string cancelBtnText, Guid configId)
            : base(title, mainText, secondaryText, okBtnText, yesBtnText, noBtnText, cancelBtnText)
        {
            ConfigId = configId;
        }

        public Guid ConfigId { get; private set; }
    }
}
