using System;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Specifies the buttons class to be shown on wizards
    /// </summary>
    [Flags]
    public enum WizardButtons
    {
        /// <summary>
        /// Ok, Exit Application, Cancel buttons are shown
        /// </summary>
        SaveClose = 0x01,
        /// <summary>
        /// Next, Prev, Finish, Cancel buttons are shown
        /// </summary>
        StandardButtons = 0x02
    }
}
