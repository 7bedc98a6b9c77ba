/*
 * Managed contract exposing a read-write pattern string and its text alignment.
 */
using GARRIMEX;


namespace GARRIMEX.NET.Content
{
    public interface IATPattern
    {
        string Pattern { get; set; }
        text_alignment Alignment { get; set; }
    }

}
