namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Result of a desktop request (text recognition, anchor search) handed from SCExecutor to ModelMediator.
    /// </summary>
    public class SocketOperationFinishedArgs
    {
        public ExchangeType exType { get; set; }

        public bool IsNew { get; set; }
    }
}
