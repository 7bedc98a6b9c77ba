namespace RalviVik.Help
{
  /// <summary>
  /// Model for help item to identify a help video.
  /// </summary>
  public class Video : HelpItem
  {
    /// <summary>
    /// Create a video item for a given id.
    /// </summary>
    /// <param name="id">The video id.</param>
    public Video(int id) : base(id)
    {
    }

    /// <summary>
    /// Create a video item for a given id.
    /// </summary>
    /// <param name="id">The video id.</param>
    /// <param name="label">A label that can be used to identify the video mnemonically.</param>
    public Video(int id, string label) : base(id, label)
    {
    }
  }
}
