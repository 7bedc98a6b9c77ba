/*
 * Compares two objects for equality while tolerating null arguments.
 */
namespace RalviVik.EMailArchivingService.Settings
{
    internal static class Comparator
    {
        public static bool EqualsWithNullCheck(object obj1, object obj2)
        {
            if (obj1 == null && obj2 == null)
                return true;

            if (obj1 == null && obj2 != null)
                return false;
            
            // Reached only with a non-null obj1, so a null obj2 is left to obj1.Equals to judge.
            return obj1.Equals(obj2);                        
        }
    }
}
