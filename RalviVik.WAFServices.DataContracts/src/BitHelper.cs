/*
 * Reports whether any bit of a flag mask is set in a value.
 */
namespace RalviVik.WAFServices.DataContracts
{
    internal static class BitHelper
    {
        public static bool BitSet(int value, int bitToCheck)
        {
            return ((value & bitToCheck) != 0);
        }
    }
}
