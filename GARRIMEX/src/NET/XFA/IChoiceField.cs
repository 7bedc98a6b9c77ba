/*
 * Describes a choice field: flags for its list shape and behavior, a count of items, per-item
 * checked state and values read by index, plus a separately set custom value.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface IChoiceField : IFormField
    {
        /// <summary>
        /// Each bool result crosses the interop boundary as one byte (UnmanagedType.U1), not as the
        /// default four-byte Win32 BOOL.
        /// </summary>
        bool ComboBox { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool Editable { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool MultiSelect { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool CommitOnChange { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint Items { get; }  // number of /items/item nodes
        uint FirstCheckedItem { get; }  // index of first checked item or 0xFFFFFFFF

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetItemState(uint idx);
        void SetItemState(uint idx, [MarshalAs(UnmanagedType.U1)] bool bCheck);

        string GetItemValue(uint idx, [MarshalAs(UnmanagedType.U1)] bool bExpValue);
        string GetCustomValue();
        void SetCustomValue(string sValue);
    }
}
