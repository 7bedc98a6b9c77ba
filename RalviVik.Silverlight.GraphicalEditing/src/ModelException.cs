/*
 * An exception carrying only a message, passed unchanged to the Exception base.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
  public class ModelException : Exception
  {
    public ModelException(string message)
      : base(message)
    {


    }
  }
}
