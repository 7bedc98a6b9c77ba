/*
 * Declares a DWException subtype whose constructors add no state of their own.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class DWAccessDeniedException : DWException
    {
        public DWAccessDeniedException( )
            : base()
        { }

        public DWAccessDeniedException(string message)
            : base( message )
        { }

        /// <summary>
        /// Forwards inner so the underlying cause stays attached.
        /// </summary>
        public DWAccessDeniedException(string message, Exception inner)
            : base( message, inner )
        { }
    }
}
