/*
 * Supplies the current UTC time through a replaceable static provider. Current starts as the
 * singleton DefaultDateTimeProvider, which reads the system clock. Assigning another provider
 * changes the time every caller of Current sees, and ResetToDefault restores the singleton. The
 * int extensions build TimeSpans, for example 5.Minutes() or 250.MilliSeconds().
 */
using System;

namespace RalviVik.Isolation
{
    public abstract class DateTimeProvider : IDateTimeProvider
    {
        public abstract DateTime UtcNow { get; }

        private static DateTimeProvider current = DefaultDateTimeProvider.Instance;

        public static DateTimeProvider Current
        {
            get { return current; }
            // Null is rejected, so Current never returns null.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                current = value;
            }
        }

        public static void ResetToDefault()
        {
            current = DefaultDateTimeProvider.Instance;
        }
    }

    /// <summary>
    /// The private constructor leaves Instance as its only object.
    /// </summary>
    public class DefaultDateTimeProvider : DateTimeProvider
    {
        private static readonly DefaultDateTimeProvider instance = new DefaultDateTimeProvider();

        private DefaultDateTimeProvider()
        {
        }

        public override DateTime UtcNow
        {
            get { return DateTime.UtcNow; }
        }

        public static DefaultDateTimeProvider Instance
        {
            get { return instance; }
        }
    }

    public static class DateTimeProviderExtensions
    {
        /// <summary>
        /// For example, 90.Seconds() and 1.Minutes() + 30.Seconds() give the same 1.5-minute span.
        /// </summary>
        public static TimeSpan Minutes(this int m)
        {
            return TimeSpan.FromMinutes(m);
        }

        public static TimeSpan Seconds(this int s)
        {
            return TimeSpan.FromSeconds(s);
        }

        public static TimeSpan MilliSeconds(this int ms)
        {
            return TimeSpan.FromMilliseconds(ms);
        }
    }
}
