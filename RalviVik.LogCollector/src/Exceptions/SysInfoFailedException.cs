/*
 * Plain Exception subclass with the usual three constructors, empty, message, and message with
 * inner exception; it adds no data.
 */
using System;

namespace RalviVik.LogCollector.Exceptions
{
    internal class SysInfoFailedException : Exception
    {
        public SysInfoFailedException()
        {
        }

        public SysInfoFailedException(string message) : base(message)
        {
        }

        public SysInfoFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
