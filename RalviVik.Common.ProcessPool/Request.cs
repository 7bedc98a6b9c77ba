namespace RalviVik.Common.ProcessPool
{
    using System;
    using System.Threading;

    /// <summary>
    /// A command queued on a process. Finished is set once the command ran, failed or was skipped
    /// because the caller declined it.
    /// </summary>
    public class Request
    {
        private readonly Action<Request, Exception> onExceptionThrown;

        public Request(ICommand command, Action<Request, Exception> onExceptionThrown)
        {
            this.Command = command;
            this.onExceptionThrown = onExceptionThrown;
            this.Finished = new ManualResetEvent(false);
        }

        public ICommand Command { get; private set; }

        public ManualResetEvent Finished { get; private set; }

        /// <summary>Set by a caller that stopped waiting; the command is then not executed.</summary>
        public bool Decline { get; set; }

        public bool ExecutionSucceeded { get; private set; }

        public Exception ExecutionException { get; private set; }

        public string Error { get; private set; }

        public void SetError(string error)
        {
            this.Error = error;
        }

        internal void Execute()
        {
            try
            {
                if (!this.Decline)
                {
                    this.Command.Execute();
                    this.ExecutionSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                this.ExecutionException = ex;
                if (this.onExceptionThrown != null)
                {
                    this.onExceptionThrown(this, ex);
                }
            }
            finally
            {
                this.Finished.Set();
            }
        }
    }
}
