using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace RalviVik.Silverlight.SCConfigurator
{
  /// <summary>
  /// The configurator's icon store for smart buttons (written from SmartButtonVM, its caller): maps the icon
  /// names listed in the embedded IconStore/icons.xml to pack URIs of the images shipped beside it.
  /// </summary>
  public class IconStore
  {
    private const string IconsXmlName = "RalviVik.Silverlight.SCConfigurator.IconStore.icons.xml";

    private const string IconPathPrefix = "/RalviVik.Silverlight.SCConfigurator;component/IconStore/";

    private Dictionary<string, Uri> name2Uri = new Dictionary<string, Uri>();

    public string NoneIconName
    {
      get { return "none"; }
    }

    public Icon NoneIcon
    {
      get { return new Icon(this.NoneIconName, this[this.NoneIconName]); }
    }

    public void LoadIcons()
    {
      using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(IconsXmlName))
      {
        XDocument document = XDocument.Load(s);
        this.name2Uri = document.Root.Elements("icon").ToDictionary(
          icon => icon.Attribute("name").Value,
          icon => new Uri(IconPathPrefix + icon.Attribute("path").Value, UriKind.Relative));
      }
    }

    public bool ContainsIcon(string name)
    {
      return name != null && this.name2Uri.ContainsKey(name);
    }

    /// <summary>The image URI of a listed icon; null for a name not listed.</summary>
    public Uri this[string name]
    {
      get
      {
        Uri result;
        this.name2Uri.TryGetValue(name, out result);
        return result;
      }
    }

    /// <summary>An icon name and the URI of its image.</summary>
    public class Icon
    {
      public Icon(string name, Uri path)
      {
        this.Name = name;
        this.Path = path;
      }

      public string Name { get; private set; }

      public Uri Path { get; private set; }
    }
  }
}
