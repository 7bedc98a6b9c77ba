namespace RalviVik.WindowsApi
{
    /// <summary>
    /// GetAncestor flags and the window message constants used by the callers.
    /// </summary>
    public static class Messages
    {
        public const uint GA_PARENT = 1;
        public const uint GA_ROOT = 2;
        public const uint GA_ROOTOWNER = 3;

        public const uint WM_TIMER = 0x0113;
    }
}
