/*
 * Managed contracts for auto-text callbacks and the macros they receive.
 */
using System.Runtime.InteropServices;


namespace GARRIMEX.NET.PDF
{
    public interface IAutoText
    {
        /// <summary>
        /// Marshals the result as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnMacro(IAutoTextMacro pMacro);
    }

    public interface IAutoTextMacro
    {
        uint Page { get; }
        string Pattern { get; }
        void SetText(string sText);
    }

}
