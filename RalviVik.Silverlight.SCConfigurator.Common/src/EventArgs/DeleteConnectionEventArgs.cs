/*
 * Pairs the Connection to delete with a FieldWrapper, both plain settable properties filled by
 * whoever raises the event.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    public class DeleteConnectionEventArgs
    {
        public Connection ConnectionToDelete { get; set; }

        public FieldWrapper FieldWrapper { get; set; }
    }
}
