/*
 * Opens, or returns, the single URI string produced for a help item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace RalviVik.Help
{
  /// <summary>
  /// Opener impl which opens html pages.
  /// </summary>
  /// <remarks>All arguments must be composed into one string.</remarks>
  public class HtmlPageHelpOpener : IHelpOpener
  {
    public void Open(IEnumerable<string> arguments)
    {
      // Exactly one argument is accepted; zero or several raise ArgumentException, which
      // HelpVendor wraps in a HelpException.
      if (arguments.Count() != 1)
      {
        throw new ArgumentException("invalid number of arguments");
      }

      // Shows the page in a browser pop-up window named "_help", with no window options.
      HtmlPage.PopupWindow(new Uri(arguments.First()), "_help", null);
    }

    public string GetHelpUri(IEnumerable<string> arguments)
    {
      if (arguments.Count() != 1)
      {
        throw new ArgumentException("invalid number of arguments");
      }

      return arguments.First();
    }
  }
}
