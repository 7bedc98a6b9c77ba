/*
 * Message-only exception, a separate type from ModelException for catch clauses.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ModelTypeException : Exception
    {
        public ModelTypeException(string message)
            : base(message)
        { }
    }
}
