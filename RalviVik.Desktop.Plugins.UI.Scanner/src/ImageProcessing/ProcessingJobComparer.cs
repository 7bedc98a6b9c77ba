/*
 * Treats two processing jobs as equal when their Id values match, so hash-based collections using
 * this comparer hold one job per page id; a null job hashes to 0.
 */
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
   internal class ProcessingJobComparer : IEqualityComparer<ProcessingJob>
   {
       #region IEqualityComparer<ProcessingJob> Members

       public bool Equals(ProcessingJob x, ProcessingJob y)
       {
           if (x == null || y == null)
           {
               return false;
           }

           return x.Id == y.Id;
       }

       public int GetHashCode(ProcessingJob obj)
       {
           if (obj != null)
           {
               return obj.Id.GetHashCode();
           }
           return 0;
       }

       #endregion
   }
}
