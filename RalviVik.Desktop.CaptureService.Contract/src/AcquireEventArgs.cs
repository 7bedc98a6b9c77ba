/*
 * Completion data for Acquire, which returns nothing, so it carries only the error state from
 * BaseEventArgs.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class AcquireEventArgs : BaseEventArgs
    {
        public AcquireEventArgs()
        {
        }

        public AcquireEventArgs(Exception exception)
            : base(exception)
        {
        }
    }
}
