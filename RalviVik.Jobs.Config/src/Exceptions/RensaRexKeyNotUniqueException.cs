/*
 * Declares a DWException subtype that a catch clause can single out by type.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class RensaRexKeyNotUniqueException : DWException 
    {
        /// <summary>
        /// Parameterless form passes nothing further to the base.
        /// </summary>
        public RensaRexKeyNotUniqueException()
            : base()
        { }

        public RensaRexKeyNotUniqueException(string message)
            : base(message)
        { }

        public RensaRexKeyNotUniqueException(string message, Exception inner)
            : base(message, inner)
        { }
    }

}
