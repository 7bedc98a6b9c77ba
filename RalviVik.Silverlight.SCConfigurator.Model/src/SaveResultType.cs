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
        NoNeedToSave,
        // The save manager's (009) names for the same outcomes.
        Deny = DuplicateName,
        DoSave = OK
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
        None,
        // The save manager's (009) names for the same requests.
        SaveCurrent = Save,
        AskToSaveClose = SaveFromClose,
        AskToSaveNew = StartNew,
        CloseAfterSave = SaveAndClose,
        // The application view model's (009) names, each the request the save manager handles.
        NoInfo = Save,
        NameInfo = SaveAs,
        CloseInfo = Close,
        Modify = SaveFromClose
    }
}
