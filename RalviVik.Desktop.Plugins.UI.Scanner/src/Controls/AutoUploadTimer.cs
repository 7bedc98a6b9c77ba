using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    /// <summary>
    /// Timer used to periodically check if something should be uploaded.
    /// Mainly there to make sure that many Documents in one Scan are upladed together and not a few seconds apart after each other.
    /// </summary>
    public class AutoUploadTimer
    {
        /// <summary>
        /// Timer causing the Upload
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Test if the upload is still enabled 
        /// </summary>
        private Func<bool> isStillEnabled;

        /// <summary>
        /// Performs the upload
        /// </summary>
        private Action<System.Guid> action;

        /// <summary>
        /// A control Id for Trace
        /// </summary>
        private Guid controlId;

        /// <summary>
        /// Create a new <see cref="AutoUploadTimer"/> responcible for upload.
        /// If the <see cref="AutoUploadTimer"/> is asked if it is still active, the action will be called.
        /// AutoUploadTimer is allways to be disposed.
        /// </summary>
        /// <param name="isStillEnabled">Function to check if the action should still be invoked. Invoked as soon as the timer passed</param>
        /// <param name="action">Action Invoked as soon as the IsStillEnabled still returns true</param>
        /// <param name="controlId">The GUID of the Control. Just for Traces</param>
        /// <param name="secondsToWait">Time in seconds to wait before looking.</param>
        public AutoUploadTimer(Func<bool> isStillEnabled, Action<System.Guid> action, System.Guid controlId, int secondsToWait)
        {
            // The check runs before any field is set, so a disabled upload leaves no timer and no
            // stored callbacks; the instance then does nothing.
            if (!isStillEnabled())
                return;

            this.isStillEnabled = isStillEnabled;
            this.action = action;
            this.controlId = controlId;

            // Zero or negative wait uploads right away on the calling thread instead of creating a
            // timer.
            if (secondsToWait <= 0)
            {
                this.Action();
                return;
            }

            //Create the timer
            this.timer = new Timer(secondsToWait * 1000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the upload action is
            // not called on the UI thread.
            this.timer.Elapsed += this.timer_Elapsed;
            this.timer.Start();
        }

        /// <summary>
        /// Invoked after the timeout elapsed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameters for the event</param>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stop the timer
            this.timer.Stop();

            // We don't need it anymore
            this.timer.Dispose();

            // The enabled check is repeated after the wait because the state may have changed
            // since construction.
            this.Action();
        }

        /// <summary>
        /// Shared by the immediate and the delayed path so both apply the same enabled check before
        /// uploading.
        /// </summary>
        private void Action()
        {
            //Perform the Upload
            if (this.isStillEnabled())
                this.action(this.controlId);
        }
    }
}
