/*
 * Extracts text from an input string by a SubstringDef or a separated-list selection. The list
 * overloads also return the separated items through an out array.
 */
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Recognition
{
    public interface ISubstringProcessor
    {
        string Get(string input, SubstringDef substringSelection);
        string Get(string input, SeparatedListItem listItemSelection, out string[] separatedItems);
        string[] GetRange(string input, SeparatedListItemRange listItemSelection, out string[] separatedItems);
    }
}
