/*
 * Editable styled text that exposes its length and plain text, a default style and per-character
 * styles. Characters and line breaks are inserted and removed by index, and the object is
 * disposable.
 */
using System;

namespace GARRIMEX.NET.XHTML
{
    public interface IRichText: IDisposable
    {
        uint Length { get; }
        string Text { get; }
        IRichTextStyle GetDefaultStyle();
        IRichTextStyle GetCharStyle(uint uIndex);
        void SetCharStyle(uint Start, uint Count, IRichTextStyle pStyle);
        void InsertChars (uint uIndex, string sText, IRichTextStyle pStyle);
        void InsertLineBreak (uint uIndex);
        void RemoveChars(uint Start, uint Count);
    }
}
