/*
 * Declares a message that exposes only a read-only uint Type.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
    public interface IMessagePDFA
        {
            uint Type { get; }
        }
}
