namespace RalviVik.LogCollector.Client.ViewModels
{
    using System.Reflection;

    /// <summary>
    /// Status of one named action, with separate flags for running, finished and failed. Each flag
    /// raises PropertyChanged when set, so bound views update. The constructor starts all three as
    /// false. ActionName is a plain auto-property and raises no notification when changed.
    /// </summary>
    public class PerformedAction : ViewModelBase
    {
        private bool inProgress;
        private bool isDone;
        private bool encounteredError;
                
        public PerformedAction(string name)
        {
            this.ActionName = name;
            // Set through the properties, so notifications fire even here, before anyone can have
            // subscribed.
            this.IsDone = false;
            this.InProgress = false;
            this.EncounteredError = false;
        }

        public string ActionName { get; set; }

        public bool InProgress
        {
            get
            {
                return this.inProgress;
            }

            set
            {
                this.inProgress = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public bool IsDone
        {
            get
            {
                return this.isDone;
            }

            set
            {
                this.isDone = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public bool EncounteredError
        {
            get
            {
                return this.encounteredError;
            }

            set
            {
                this.encounteredError = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }
    }
}
