using System;

namespace RalviVik.Help
{
  /// <summary>
  /// Base class for exceptions specific to the RalviVik help system.
  /// </summary>
  public class HelpException : Exception
  {
    /// <summary>
    /// Create a new exception.
    /// </summary>
    /// <param name="innerException">The inner exception that caused this exception.</param>
    public HelpException(Exception innerException) : base(innerException.Message, innerException)
    {
    }

    /// <summary>
    /// Create a new exception.
    /// </summary>
    /// <param name="message">The exception message.</param>
    /// <param name="innerException">The inner exception that caused this exception.</param>
    protected HelpException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// The parameterless and message-only constructors are open only to subclasses, so outside code
    /// must always supply an inner exception.
    /// </summary>
    protected HelpException()
    {
    }

    protected HelpException(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// Carries a fixed message and has no inner exception.
  /// </summary>
  public class HelpNotFoundException : HelpException
  {
    public HelpNotFoundException() : base("No help available.")
    {
    }
  }
  /// <summary>
  /// Thrown when writing the help location fails; the cause's message is kept.
  /// </summary>
  public class SaveHelpLocationException : HelpException
  {
    public SaveHelpLocationException(Exception innerException) : base(innerException)
    {
    }
  }
  public class RetrieveHelpLocationException : HelpException
  {
    public RetrieveHelpLocationException(Exception innerException) : base(innerException)
    {
    }
  }
}
