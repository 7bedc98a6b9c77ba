/*
 * Abstracts reading the current UTC time.
 */
using System;

namespace RalviVik.Isolation
{
    public interface IDateTimeProvider
    {
        DateTime UtcNow { get; }
    }
}
