namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Values rise with severity, from Ok up to Failed.
    /// </summary>
    public enum ValidationResultSeverity
    {
        Ok = 0,
        OkWithWarnings = 1,
        Failed = 2,
        // The configurator's name for a failed validation.
        Error = Failed
    }
}
