/*
 * Defines a base exception deriving from SystemException that passes the standard constructor
 * arguments straight through.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class DWException : SystemException
    {
        public DWException() : base() { }
        public DWException(string message) : base(message) { }
        public DWException(string message, Exception inner) : base(message, inner) { }
    }
}
