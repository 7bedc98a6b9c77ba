namespace RalviVik.Help
{
  /// <summary>
  /// The only strategy ever built is the Silverlight one.
  /// </summary>
  internal static class HelpStrategyFactory
  {
    /// <summary>
    /// Create the help strategy for the current context.
    /// </summary>
    /// <returns>The appropriate help strategy for the current context.</returns>
    public static HelpStrategy Build()
    {
      return new SilverlightHelpStrategy();
    }
  }
}
