namespace RalviVik.Desktop.CaptureService.Contract.Exceptions
{
    /// <summary>
    /// Fault codes the capture service sends; a Localized fault carries a message meant for the user.
    /// </summary>
    public static class FaultCodes
    {
        public const string Localized = "Localized";
    }
}
