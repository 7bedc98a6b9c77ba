namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of AskForUnlock (the model asks the user) and ResponseForUnlock (the user's answer).
    /// </summary>
    public class AskForUnlockEventArgs
    {
        public Guid ConfigID { get; set; }

        public bool AgreeUnlock { get; set; }
    }
}
