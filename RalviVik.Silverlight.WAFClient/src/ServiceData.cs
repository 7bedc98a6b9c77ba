/*
 * Base for models that fetch and store data through a web service. Subclasses start work in
 * Execute, report readiness through IsLoaded, and call OnLoad, which raises Loaded only once
 * IsLoaded is true. Errors accumulate: LastError keeps the latest exception and ErrorMsg grows
 * with each failure, and nothing here resets either.
 */
using System;

namespace RalviVik.Silverlight.WAFClient
{
    /// <summary>
    /// base class for data provider that communicate with web service to update and store data
    /// </summary>
    public abstract class ServiceData : BaseModel
    {
        public event EventHandler Loaded;

        protected void OnLoad ()
        {
            if (IsLoaded)
                RaiseLoad ();
        }

        protected virtual void RaiseLoad ()
        {
            if (Loaded != null)
                Loaded (this, EventArgs.Empty);
        }

        public Exception LastError { get; protected set; }

        public string ErrorMsg { get; protected set; }

        public bool HasError { get { return (LastError != null); } }

        /// <summary>
        /// Returns true only for a non-null exception. With showEx true, the message "Save failed"
        /// and the exception text "Timeout" give "Save failed" + NewLine + "Timeout". A later
        /// failure is appended after two NewLines.
        /// </summary>
        protected bool CheckError (Exception e, string userFriendlyMsg, bool showEx)
        {
            bool fail = false;
            if (e != null)
            {
                this.LastError = e;

                if (!String.IsNullOrEmpty (this.ErrorMsg))
                {
                    this.ErrorMsg = this.ErrorMsg + System.Environment.NewLine + Environment.NewLine;
                }

                if (showEx)
                {
                    if (!String.IsNullOrEmpty (userFriendlyMsg))
                        this.ErrorMsg = this.ErrorMsg + userFriendlyMsg + Environment.NewLine;
                    this.ErrorMsg += e.Message;
                }
                else
                    this.ErrorMsg += userFriendlyMsg;
                fail = true;
            }
            return fail;
        }

        protected virtual bool CheckError (Exception e, string userFriendlyMsg)
        {
            return CheckError (e, userFriendlyMsg, true);
        }

        public abstract void Execute ();

        protected abstract bool IsLoaded { get; }
    }
}
