using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RalviVik.Help
{
  /// <summary>
  /// The current help location setting.
  /// </summary>
  public enum HelpLocation
  {
    /// <summary>
    /// Default is an alias of Remote, so it is not a third state; code comparing to Local treats
    /// both alike.
    /// </summary>
    Local = 0,
    Remote = 1,
    Default = Remote
  }



  /// <summary>
  /// A simple interface to access help settings.
  /// </summary>
  /// <remarks>This is a generic interface independent of the help system.</remarks>
  public interface ISettingsStorage
  {
    /// <summary>
    /// The help location to use depending on context.
    /// </summary>
    HelpLocation HelpLocation { get; set; }
  }



  /// <summary>
  /// Interface to model a simple url builder.
  /// </summary>
  public interface IHelpUriBuilder
  {
    /// <summary>
    /// Build the uri for the given id.
    /// </summary>
    /// <param name="helpItem">The help item to build the uri for.</param>
    /// <returns>The uri for the given id.</returns>
    Uri BuildUri(HelpItem helpItem);
  }

  /// <summary>
  /// Just an interface to communicate a URL/remote help open.
  /// </summary>
  internal interface IHelpOpener
  {
    void Open(IEnumerable<string> arguments);
    string GetHelpUri(IEnumerable<string> arguments);
  }

  internal interface IArgumentsFactory
  {
    IEnumerable<string> BuildArguments(HelpItem helpItem);
  }

  /// <summary>
  /// Getters may trigger a settings read, so the values can change between calls.
  /// </summary>
  internal interface IHelpSettings
  {
    Uri HelpBaseUri { get; }
    Uri MediaBaseUri { get; }
    string RalviVikVersion { get; }
    string HelpLanguage { get; }
  }

  internal interface IHelpSettingsReader
  {
    /// <summary>
    /// Must not throw for a pending download; an empty document is a valid result.
    /// </summary>
    XDocument Read();
  }
}
