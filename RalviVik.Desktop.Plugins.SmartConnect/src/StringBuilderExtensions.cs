/*
 * Adds a StringBuilder extension that appends formatted text followed by a line terminator.
 */
using System.Text;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    static class StringBuilderExtensions
    {
        public static void AppendFormatNewLine(this StringBuilder builder, string text, params object[] args)
        {
            builder.AppendFormat(text, args);
            builder.AppendLine();
        }
    }
}
