namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{

    /// <summary>
    /// Payload of SaveStatusChanged: whether the current configuration is saved.
    /// </summary>
    public class SaveStatusChangedEventArgs
    {
        public bool IsSaved { get; set; }
    }
}
