/*
 * Appends items with the delimiter only between them, so a, b, c with ", " gives "a, b, c". An
 * empty sequence leaves the builder unchanged, and the same builder is returned for chaining.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendSequence<TSource>(this StringBuilder sb, IEnumerable<TSource> items, Action<TSource, StringBuilder> itemAppendingFunc, string delimiter)
        {
            var sequence = items.GetEnumerator();
            if (sequence.MoveNext())
            {
                itemAppendingFunc(sequence.Current, sb);
                while (sequence.MoveNext())
                {
                    sb.Append(delimiter);
                    itemAppendingFunc(sequence.Current, sb);
                }
            }

            return sb;
        }
    }
}
