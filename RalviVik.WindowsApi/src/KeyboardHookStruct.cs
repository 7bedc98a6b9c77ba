/*
 * Holds the key data of a low-level keyboard hook event, laid out sequentially for marshaling.
 */
using System.Runtime.InteropServices;

namespace RalviVik.WindowsApi
{
    [StructLayout(LayoutKind.Sequential)]
    public struct KeyboardHookStruct
    {
        public uint vkCode;
        public uint scanCode;
        public uint flags;
        public uint time;
        ulong dwExtraInfo;
    }
}
