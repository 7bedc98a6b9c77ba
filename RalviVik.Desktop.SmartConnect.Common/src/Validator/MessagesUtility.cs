/*
 * Looks up a string by id from the provider and fills its placeholders with the given arguments
 * through string.Format.
 */
using System.Text;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    internal static class MessagesUtility
    {
        public static string GetFormattedMessage(IStringsProvider messagesProvider, string stringid, params object[] args)
        {
            return string.Format( messagesProvider.GetString( stringid ), args );
        }
    }
}
