/*
 * Builds the sorted list by inserting values one at a time with a linear scan, so n values take up
 * to n² comparisons.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing4
{
  /// <summary>
  /// Sorts lists of doubles in ascending order, dropping duplicate values.
  /// </summary>
  public static class Sorter
  {
    public static List<double> SortDoubles(List<double> unsortedList)
    {
      List<double> sortedList = new List<double>();
      double currentDouble;
      foreach (double doubleObj in unsortedList)
      {
        currentDouble = doubleObj;
        AddDoubleSorted(sortedList, currentDouble);
      }
      return sortedList;
    }

    /// <summary>
    /// sortedList must already be ascending. -2 means no larger value was found, so the value is
    /// appended; -1 means an equal value exists and nothing is added; e.g. [1,3] plus 2 gives
    /// [1,2,3].
    /// </summary>
    public static void AddDoubleSorted(List<double> sortedList, double newValue)
    {
      int indexToInsert = -2;
      for (int i = 0; i < sortedList.Count; i++)
      {
        if (sortedList[i] == newValue)
        {
          indexToInsert = -1;
          break;
        }
        if (sortedList[i] > newValue)
        {
          indexToInsert = i;
          break;
        }
      }
      if (indexToInsert == -2)
      {
        sortedList.Add(newValue);
      }
      else if (indexToInsert > -1)
      {
        sortedList.Insert(indexToInsert, newValue);
      }
    }
  }
}
