/*
 * Declares another DWException subtype with only the three usual exception constructors.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class RensaRexNameNotUniqueException : DWException 
    {
        public RensaRexNameNotUniqueException()
            : base()
        { }

        public RensaRexNameNotUniqueException(string message)
            : base(message)
        { }

        /// <summary>
        /// Keeps the originating exception as inner when wrapping it.
        /// </summary>
        public RensaRexNameNotUniqueException(string message, Exception inner)
            : base(message, inner)
        { }
    }

}
