namespace RalviVik.Silverlight.SCConfigurator.Model
{
    /// <summary>
    /// Outcome of a save request; Unknown is the default value.
    /// </summary>
    public enum SaveResultType
    {
        /// <summary>
        /// Unknown state of save
        /// </summary>
        Unknown,
        /// <summary>
        /// Duplicate name on save
        /// </summary>
        DuplicateName,
        /// <summary>
        /// No duplicates found, save OK
        /// </summary>
        OK,
        /// <summary>
        /// No need to save
        /// </summary>
        NoNeedToSave
    }

    /// <summary>
    /// Kinds of save request.
    /// </summary>
    public enum SaveType
    {
        Save,
        SaveAs,
        SaveFromClose,
        SaveAndClose,
        StartNew,
        Close,
        None
    }
}
