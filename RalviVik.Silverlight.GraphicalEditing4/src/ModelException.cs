/*
 * Exception type holding only a message, passed unchanged to Exception.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ModelException : Exception
    {
        public ModelException(string message)
            : base( message)
        { }
    }
}
