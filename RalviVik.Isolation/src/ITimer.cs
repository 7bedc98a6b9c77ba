/*
 * Abstracts a repeating source of Tick events.
 */
using System;

namespace RalviVik.Isolation
{
    public interface ITimer
    {
        event EventHandler Tick;

        void Start();

        void Stop();
    }
}
