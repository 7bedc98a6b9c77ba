/*
 * Gives callers a distinct DWException subtype to catch; it holds no fields or logic.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class RensaRexInvalidException : DWException
    {
        public RensaRexInvalidException( )
            : base()
        { }

        /// <summary>
        /// Message is passed unchanged to the base.
        /// </summary>
        public RensaRexInvalidException(string message)
            : base( message )
        { }

        public RensaRexInvalidException(string message, Exception inner)
            : base( message, inner )
        { }
    }
}
