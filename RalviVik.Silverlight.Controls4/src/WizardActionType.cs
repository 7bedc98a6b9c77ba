namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Specifies the main types of the wizards
    /// </summary>
    public enum WizardActionType
    {
        /// <summary>
        /// No action. Skip form
        /// </summary>
        None,
        /// <summary>
        /// Use "Apply" cancle
        /// </summary>
        Apply,
        /// <summary>
        /// User "Finish" cancel
        /// </summary>
        Finish,
        /// <summary>
        /// User "Cancel" cancel
        /// </summary>
        Cancel
    }
}
