/*
 * Looks up a message's text through the provider and passes it to string.Format with the given
 * arguments, which throws if the text names more placeholders than there are arguments.
 */
using System.Text;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    internal static class MessagesUtility
    {
        public static string GetFormattedMessage(IStringsProvider messagesProvider, string stringid, params object[] args)
        {
            return string.Format(messagesProvider.GetString(stringid), args);
        }
    }
}
