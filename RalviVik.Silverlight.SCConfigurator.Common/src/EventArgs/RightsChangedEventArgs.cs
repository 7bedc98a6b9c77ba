namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.Common;

    /// <summary>
    /// Payload of RightsChanged: a functional right of the current user and whether it is granted.
    /// </summary>
    public class RightsChangedEventArgs
    {
        public DWFunctionalRights Right { get; set; }

        public bool Value { get; set; }
    }
}
