using GARRIMEX;
using GARRIMEX.Content;
using GARRIMEX.Draw;


namespace GARRIMEX.NET.Content
{
    public interface IATPattern
    {
        string Pattern { get; set; }
        /// <summary>
        /// Uses the native text_alignment type directly, so no managed enum conversion occurs.
        /// </summary>
        text_alignment Alignment { get; set; }
    }

}
