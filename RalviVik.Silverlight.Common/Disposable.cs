/*
 * Implements the dispose pattern: Dispose() calls Dispose(true) and cancels finalization, and the
 * finalizer calls Dispose(false). Disposed becomes true only when an override reaches the base
 * Dispose(bool).
 */
using System;

namespace RalviVik.Silverlight.Common
{
    /// <summary>Base of disposable classes: subclasses release their resources in Dispose(bool).</summary>
    public abstract class Disposable : IDisposable
    {
        ~Disposable()
        {
            Dispose(false);
        }

        protected bool Disposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            Disposed = true;
        }
    }
}
