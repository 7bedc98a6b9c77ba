namespace RalviVik.LogCollector.Serlialization
{
  using System.IO;
  using System.Runtime.Serialization;
  using System.Xml;

  using RalviVik.LogCollector.Common;
  using RalviVik.LogCollector.Configuration;

  /// <summary>
  /// Provides serialization/deserialization for Data Contracts
  /// </summary>
  internal class SerializationHandler : ISerializationHandler<ApplicationsLogSettings>
  {
    /// <summary>
    /// The file system adapter.
    /// </summary>
    private readonly IFileSystemAdapter fileSystemAdapter;

    /// <summary>
    /// Initializes a new instance of the <see cref="SerializationHandler"/> class.
    /// </summary>
    public SerializationHandler()
      : this(new FileSystemAdapter())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SerializationHandler"/> class.
    /// </summary>
    /// <param name="fileSystemAdapter">The file system adapter.</param>
    public SerializationHandler(IFileSystemAdapter fileSystemAdapter)
    {
      this.fileSystemAdapter = fileSystemAdapter;
    }

    /// <summary>
    /// The save.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <param name="source">
    /// The source.
    /// </param>
    public void Save(string path, ApplicationsLogSettings source)
    {
      // The parent directory is created first because XmlWriter.Create does not create missing
      // directories.
      if (!this.fileSystemAdapter.DirectoryExists(Path.GetDirectoryName(path)))
      {
        this.fileSystemAdapter.CreateDirectory(Path.GetDirectoryName(path));
      }

      // XmlWriter.Create overwrites an existing file; a failure in WriteObject can leave it partly
      // written.
      XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings() { Indent = true });
      try
      {
        var serializer = new DataContractSerializer(typeof(ApplicationsLogSettings), new DataContractSerializerSettings());
        serializer.WriteObject(writer, source);
      }
      finally
      {
        if (writer != null)
        {
          writer.Dispose();
        }
      }
    }

    /// <summary>
    /// The load.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <returns>
    /// The <see cref="ApplicationsLogSettings"/>.
    /// </returns>
    public ApplicationsLogSettings Load(string path)
    {
      FileStream fs = null;
      try
      {
        // FileMode.Open throws FileNotFoundException, an IOException, when the file is missing,
        // which yields empty settings; malformed XML raises a SerializationException that is not
        // caught.
        fs = new FileStream(path, FileMode.Open, FileAccess.Read);
        var deserializer = new DataContractSerializer(typeof(ApplicationsLogSettings));
        return (ApplicationsLogSettings)deserializer.ReadObject(fs);
      }
      catch (IOException)
      {
        return new ApplicationsLogSettings();
      }
      finally
      {
        if (fs != null)
        {
          fs.Dispose();
        }
      }
    }
  }
}
