namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    /// <summary>
    /// Represents the type of the data for the target field
    /// </summary>
    public enum ValueTargetOutputType
    {
        /// <summary>
        /// Each value picks how a captured value is converted before it is stored in the target
        /// field.
        /// </summary>
        String,
        Date,
        DateTime,
        Decimal,
        StringList
    }
}
