/*
 * Declares an event identified only by its read-only pdf_event Type.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

    public interface IPDFEvent
    {
        pdf_event Type { get; }
    }
}
