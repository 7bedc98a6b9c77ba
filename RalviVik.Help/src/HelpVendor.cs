/*
 * Pairs an arguments factory with an opener. The factory turns a help item into an argument list,
 * and the opener either shows it or returns its URI.
 */
using System;

namespace RalviVik.Help
{
  /// <summary>
  /// Base help utility class for HTML and media help.
  /// </summary>
  internal class HelpVendor
  {
    internal HelpVendor(IHelpOpener helpOpener, IArgumentsFactory argumentFactory)
    {
      this.ArgumentFactory = argumentFactory;
      this.HelpOpener = helpOpener;
    }

    internal void Open(HelpItem item)
    {
      // A HelpException passes through unchanged and any other failure is wrapped, so callers only
      // need to catch HelpException.
      try
      {
        this.HelpOpener.Open(this.ArgumentFactory.BuildArguments(item));
      }
      catch (HelpException)
      {
        throw;
      }
      catch (Exception ex)
      {
        throw new HelpException(ex);
      }
    }

    internal string GetHelpUri(HelpItem item)
    {
      try
      {
        return this.HelpOpener.GetHelpUri(this.ArgumentFactory.BuildArguments(item));
      }
      catch (HelpException)
      {
        throw;
      }
      catch (Exception ex)
      {
        throw new HelpException(ex);
      }
    }

    private IHelpOpener HelpOpener { get; set; }
    private IArgumentsFactory ArgumentFactory { get; set; }
  }
}
