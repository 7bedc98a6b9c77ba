namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Common
{
    using System;

    using Microsoft.Practices.Prism.Commands;

    using System.Windows.Threading;

    /// <summary>
    /// Represents a Prism DelegateCommand<object> that will safely handle raising the CanExecuteChanged
    /// event correctly. also offers a Clicked event for viewmodels to subscribe to instead of having to 
    /// subscribe to the command itself.
    /// </summary>
    public class ButtonCommand
    {
        /// <summary>
        /// The current application dispatcher.
        /// </summary>
        /// <remarks>Must be set in the constructor, and not statically initialized.</remarks>
        private Dispatcher dispatcher;

        /// <summary>
        /// Handles raising the Click event.
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// The private can execute flag.
        /// </summary>
        /// <remarks>default value is TRUE for controls wired up to buttons can be clicked by default.</remarks>
        private bool canClick = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonCommand"/> class.
        /// and set up the internal ClickCommand to route Click requests through this class.
        /// </summary>
        public ButtonCommand()
        {
            // Captured here so CanExecuteChanged is later raised on the thread that created this
            // command, normally the UI thread.
            dispatcher = Dispatcher.CurrentDispatcher;
            ClickCommand =
                    new DelegateCommand<object>(
                        (o) =>
                            {
                                // With no Click subscribers the command does nothing and
                                // CommandParameter keeps its previous value.
                                if (this.Click != null)
                                {
                                    // save away the parameter, just in case any listeners want it.
                                    CommandParameter = o;

                                    // raise the event.
                                    Click(this, EventArgs.Empty);
                                }
                            }, (o) => CanClick);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the Prism DelegateCommand used by WPF UI components to bind to for Clicking.
        /// </summary>
        /// <value>The click command.</value>
        public DelegateCommand<object> ClickCommand { get; set; }

        /// <summary>
        /// Gets the command parameter for the click event.
        /// </summary>
        /// <value>The command parameter.</value>
        public object CommandParameter { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ButtonCommand"/> can be clicked.
        /// When this is true, the button(s) bound to this class will be enabled, otherwise they will be forced to be disabled.
        /// </summary>
        /// <value><c>true</c> if this instance can click; otherwise, <c>false</c>.</value>
        public bool CanClick
        {
            get
            {
                return this.canClick;
            }

            set
            {
                // Only a real change raises CanExecuteChanged, so setting the same value twice
                // queues no extra UI work.
                if (this.canClick != value)
                {
                    this.canClick = value;

                    // raise the can execute changed event inside the dispatcher thread.
                    // if you don't do this trying to disable a button that owns the current keyboard focus will
                    // cause the entire application to lockup.
                    this.dispatcher.BeginInvoke(new Action(() => this.ClickCommand.RaiseCanExecuteChanged()));
                }
            }
        }
        #endregion
    }
}
