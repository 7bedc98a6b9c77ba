/*
 * Pending-operation record for CancelAcquisition whose Result holds the returned Status; it reads
 * as Ok, the zero value, until assigned.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class CancelAcquisitionAsyncResult : AsyncResult
    {
        public CancelAcquisitionAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

        private Status result;

        public Status Result
        {
            get { return result; }
            set { result = value; }
        }

    }
}
