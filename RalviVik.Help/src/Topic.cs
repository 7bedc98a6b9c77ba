using System;
using System.IO;

namespace RalviVik.Help
{
  /// <summary>
  /// Help topic.
  /// </summary>
  public class Topic : HelpItem
  {
    /// <summary>
    /// Create a topic for a given id.
    /// </summary>
    /// <param name="id">The topic id.</param>
    public Topic(int id) : base(id)
    {
      // Only the three-argument constructor sets a help file name.
      this.HtmlHelpFile = null;
    }

    /// <summary>
    /// Create a topic for a given id.
    /// </summary>
    /// <param name="id">The topic id.</param>
    /// <param name="label">A label that can be used to identify the topic mnemonically.</param>
    public Topic(int id, string label) : base(id, label)
    {
      this.HtmlHelpFile = null;
    }

    public Topic(int id, string label, string htmlHelpFile) : base(id, label) 
    {
      this.HtmlHelpFile = htmlHelpFile;

      // Rejects any value that includes a directory part, so the name cannot point outside the
      // help folder. A null name passes this check.
      if (Path.GetFileName(this.HtmlHelpFile) != this.HtmlHelpFile)
      {
        throw new ArgumentException("local html help file must not contain path elements");
      }
    }

    /// <summary>
    /// Get the file name of the html help file for this topic in case of local help.
    /// </summary>
    internal string HtmlHelpFile { get; private set; }
  }
}
