/*
 * Looks up message text by string id, either plain or formatted with arguments.
 */
namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public interface IStringsProvider
    {
        string GetString(string stringId);

        string GetFormattedString(string stringId, params object[] args);
    }
}
