/*
 * Stores text per language: entries are read by index below Count and are written or removed by
 * language string.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
    public interface IMultiLangText : IDisposable
    {
        uint Count { get; }
        string GetLang(uint ind);
        string GetText(uint ind);
        void SetText(string sLang, string sText);
        void RemoveText(string sLang);
    }
}
