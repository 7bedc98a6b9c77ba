/*
 * Turns a help item into a one-element argument list holding the URI from the given builder, the
 * shape HtmlPageHelpOpener requires.
 */
using System.Collections.Generic;
namespace RalviVik.Help
{
  internal class HtmlPageArgumentsFactory : IArgumentsFactory
  {
    public HtmlPageArgumentsFactory(IHelpUriBuilder uriBuilder)
    {
      this.UriBuilder = uriBuilder;
    }

    public IEnumerable<string> BuildArguments(HelpItem helpItem)
    {
      var args = new List<string>();
      args.Add(this.UriBuilder.BuildUri(helpItem).ToString());
      return args;
    }

    private IHelpUriBuilder UriBuilder { get; set; }
  }

}
