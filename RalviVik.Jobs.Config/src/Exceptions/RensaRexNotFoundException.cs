/*
 * Declares a DWException subtype; each constructor only forwards its arguments to the base.
 */
using System;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class RensaRexNotFoundException : DWException
    {
        public RensaRexNotFoundException( )
            : base()
        { }

        public RensaRexNotFoundException(string message)
            : base( message )
        { }

        /// <summary>
        /// Carries a caught cause along as inner.
        /// </summary>
        public RensaRexNotFoundException(string message, Exception inner)
            : base( message, inner )
        { }
    }
}
