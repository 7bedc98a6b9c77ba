/*
 * Pending-operation record for fetching one AcquiredItem; Result stays null until set, which
 * should happen before OnCompleted runs the callback.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class GetAcquiredItemAsyncResult : AsyncResult
    {
        private AcquiredItem result;

        public AcquiredItem Result
        {
            get { return result; }
            set { result = value; }
        }

        public GetAcquiredItemAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

    }
}
