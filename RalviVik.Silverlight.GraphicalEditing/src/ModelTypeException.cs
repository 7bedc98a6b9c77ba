/*
 * A separate exception with only a message; catching ModelException does not catch it.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
  public class ModelTypeException : Exception
  {
    public ModelTypeException(string message)
      : base(message)
    {


    }
  }
}
