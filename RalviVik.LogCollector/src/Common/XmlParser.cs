namespace RalviVik.LogCollector.Common
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using System.Xml.Linq;

  using RalviVik.LogCollector.Configuration;

  /// <summary>
  /// Provides access to config xml files.
  /// </summary>
  internal class XmlParser : IXmlParser
  {
    /// <summary>Get the log levels from the rolling file appenders.</summary>
    /// <param name="path">Path of the config file.</param>
    /// <returns>The collection of log levels.</returns>
    public IList<LogLevel> GetLogLevels(string path)
    {
      XDocument xdoc = LoadDocument(path);
      // Expects log4net nested one level under the document root, as in an app.config
      // configuration element; a standalone log4net root yields no levels.
      XElement root = xdoc.Root.Element("log4net");
      if (root != null)
      {
        XElement rootLoggerXml = root.Element("root");

        // The root logger is always listed first and has no name; a root element without a level
        // element throws.
        IList<LogLevel> loggerList = new List<LogLevel>()
        {
          new LogLevel(rootLoggerXml.Name.ToString(), rootLoggerXml.Element("level").Attribute("value").Value)
        };

        // Elements never returns null, so this condition is always true; an empty sequence adds
        // nothing.
        if (root.Elements("logger") != null)
        {
          loggerList = loggerList.Concat(from l in root.Elements("logger").ToList()
                             select new LogLevel(l.Name.ToString(), l.Element("level").Attribute("value").Value, l.Attribute("name").Value)).ToList();
        }

        return loggerList;
      }

      return new List<LogLevel>();
    }

    /// <summary>Returns the path to the rolling file log.</summary>
    /// <param name="path">Path of the config file.</param>
    /// <returns>The path to the log file.</returns>
    public IEnumerable<string> ParseLogPathsFromConfig(string path)
    {
      XDocument xdoc = LoadDocument(path);
      XElement root = xdoc.Root.Element("log4net");

      // Only file and rolling file appenders are read; an appender without a type attribute
      // throws.
      List<XElement> appendersElement = root == null ? null : (from e in root.Elements("appender")
              where e.Attribute("type").Value.Equals("log4net.Appender.RollingFileAppender") || e.Attribute("type").Value.Equals("log4net.Appender.FileAppender")
              select e).ToList();

      if (appendersElement != null)
      {
        return (from e in appendersElement.Elements("file")
                select e.Attribute("value").Value).ToList();
      }

      return new List<string>();
    }

    /// <summary>
    /// The update log level.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <param name="elementName">
    /// The element name. Is root or logger
    /// </param>
    /// <param name="LogLevel">
    /// The log level.
    /// </param>
    /// <param name="name">
    /// The name of the logger.
    /// </param>
    public void UpdateLogLevel(string path, string elementName, string LogLevel, string name = null)
    {
      XDocument xdoc = LoadDocument(path);
      XElement root = xdoc.Root.Element("log4net");
      XAttribute childToUpdate;

      if (string.IsNullOrEmpty(name))
      {
        childToUpdate = root.Element(elementName).Element("level").Attribute("value");
      }
      else
      {
        // SingleOrDefault throws when two loggers share the name and yields null when none
        // matches, which then fails in SetValue.
        childToUpdate = (from e in root.Elements(elementName) 
                         where e.Attribute("name").Value.Equals(name) 
                         select e.Element("level").Attribute("value")).SingleOrDefault();
      }

      childToUpdate.SetValue(LogLevel);

      // Saving rewrites the whole file, and whitespace ignored while loading is not restored.
      xdoc.Save(path);
    }

    /// <summary>
    /// Loads a config file without resolving external entities.
    /// </summary>
    /// <param name="path">Path of the config file.</param>
    /// <returns>The loaded document.</returns>
    private static XDocument LoadDocument(string path)
    {
      // Entities are expanded but XmlResolver is null so external resources are never fetched;
      // expansion is capped at ten million characters.
      XmlReaderSettings settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, MaxCharactersFromEntities = 10000000, IgnoreWhitespace = true };
      using (XmlReader reader = XmlReader.Create(path, settings))
      {
        return XDocument.Load(reader);
      }
    }
  }
}
