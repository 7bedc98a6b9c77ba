namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    /// <summary>
    /// Represents the result of single validation step or the result of summary from the whole process.
    /// </summary>
    public enum ValidationResultSeverity
    {
        /// <summary>
        /// Indicates that validation step does not contain errors nor warnings.
        /// </summary>
        Ok,
        
        /// <summary>
        /// Indicates that validation step does not contain errors, but contains warnings.
        /// </summary>
        OkWithWarnings,
        
        /// <summary>
        /// Indicates that validation step contains at least one error.
        /// </summary>
        Failed
    }
}
