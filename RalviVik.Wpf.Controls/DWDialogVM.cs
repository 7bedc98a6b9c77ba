using System.Collections.Generic;

namespace RalviVik.Wpf.Controls
{
    /// <summary>
    /// View model of a DWDialog: its texts, the buttons it offers and the button pressed.
    /// </summary>
    public class DWDialogVM
    {
        public DWDialogVM()
        {
        }

        public DWDialogVM(DWNotificationType type, DWDialogButtons buttons, string title, string message)
        {
            NotificationType = type;
            Buttons = buttons;
            TitleText = title;
            SecondaryText = message;
        }

        public DWNotificationType NotificationType { get; set; }
        public DWDialogButtons Buttons { get; set; }
        public string TitleText { get; set; }
        public string SecondaryText { get; set; }
        public string OkButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string YesButtonText { get; set; }
        public string NoButtonText { get; set; }

        public DWDialogResult DialogResult { get; private set; }

        /// <summary>
        /// The buttons shown, in order, each as the result it gives.
        /// </summary>
        public IList<DWDialogResult> ResultButtons
        {
            get
            {
                switch (Buttons)
                {
                    case DWDialogButtons.Ok:
                        return new[] { DWDialogResult.Ok };
                    case DWDialogButtons.YesNo:
                        return new[] { DWDialogResult.Yes, DWDialogResult.No };
                    default:
                        return new DWDialogResult[0];
                }
            }
        }

        /// <summary>
        /// The caption of a button. Yes and No fall back on the Ok and Cancel texts, which the callers
        /// that set no Yes/No texts give for their confirming pair.
        /// </summary>
        public string Caption(DWDialogResult button)
        {
            switch (button)
            {
                case DWDialogResult.Yes:
                    return YesButtonText ?? OkButtonText;
                case DWDialogResult.No:
                    return NoButtonText ?? CancelButtonText;
                default:
                    return OkButtonText;
            }
        }

        /// <summary>
        /// Records the pressed button and returns the window's dialog result: true for Ok and Yes.
        /// </summary>
        public bool Choose(DWDialogResult button)
        {
            DialogResult = button;
            return button == DWDialogResult.Ok || button == DWDialogResult.Yes;
        }
    }
}
