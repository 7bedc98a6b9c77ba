/*
 * Bit flags for modifier keys, combined with OR; e.g. Alt+Shift is 0x5.
 */
namespace RalviVik.WindowsApi
{
    public enum Modifiers
    {
        MOD_ALT = 0x1,
        MOD_CONTROL = 0x2,
        MOD_SHIFT = 0x4,
        MOD_WIN = 0x8,
    }
}
