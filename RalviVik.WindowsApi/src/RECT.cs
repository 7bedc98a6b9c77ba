/*
 * Rectangle given by its four edges; width is right minus left, height bottom minus top.
 */
namespace RalviVik.WindowsApi
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
