using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    /// <summary>
    /// A message shown in the status bar; its timer removes it again (see StatusBarInfo).
    /// </summary>
    public class ErrorMessage
    {
        public ErrorMessage(string message)
        {
            ID = Guid.NewGuid();
            Message = message;
            // How long a status-bar message stays: the code names no value, this one is chosen.
            Timer = new TimeoutTimer { ID = ID, Interval = TimeSpan.FromSeconds(10) };
        }

        public Guid ID { get; private set; }

        public string Message { get; private set; }

        public TimeoutTimer Timer { get; private set; }
    }
}
