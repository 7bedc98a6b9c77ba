namespace RalviVik.Help
{
  /// <summary>
  /// Base class for help items.
  /// </summary>
  public class HelpItem
  {
    /// <summary>
    /// Get the help item label. This constitutes a string that identifies the help item.
    /// </summary>
    public string Label { get; private set; }

    /// <summary>
    /// Get the id of the help item. This must unambiguously identify the help item.
    /// </summary>
    public int Id { get; private set; }

    /// <summary>
    /// The label stays null when none is given.
    /// </summary>
    protected HelpItem(int id)
    {
      this.Id = id;
      this.Label = null;
    }

    protected HelpItem(int id, string label)
    {
      this.Id = id;
      this.Label = label;
    }
  }
}
