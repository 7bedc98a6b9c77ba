/*
 * Turns wildcard patterns into anchored, case-insensitive regular expressions and tests text
 * against them.
 */
namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
  using System.Text.RegularExpressions;

  public class WildCard
  {
    public static string WildcardToRegex(string pattern)
    {
      // Escaping first makes every character literal; then "Doc*.txt?" becomes ^Doc.*\.txt.$, so *
      // matches any run and ? matches exactly one character.
      return "^" + Regex.Escape(ClearExceptionChars(pattern)).Replace("\\*", ".*").Replace("\\?", ".") + "$";
    }

    public static bool IsMatching(string pText, string pMatchingValue)
    {
      var reWildcard = new Regex(WildcardToRegex(pMatchingValue), RegexOptions.IgnoreCase);

      return reWildcard.IsMatch(pText);
    }

    private static string ClearExceptionChars(string checkedValue)
    {
      return checkedValue;
    }
  }
}
