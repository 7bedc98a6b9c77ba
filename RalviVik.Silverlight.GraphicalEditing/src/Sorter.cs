using System;
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
	/// <summary>
	/// Sorts a <c>List</c> of <c>Double</c>s.
	/// </summary>
	public static class Sorter
	{
		/// <summary>
		/// Sorts a <c>List</c> of <c>double</c>s in ascending order.
		/// </summary>
		public static List<double> SortDoubles(List<double> unsortedList)
		{
			// Duplicates are dropped, so [2, 1, 2] gives [1, 2]. The input list is never changed.
			List<double> sorted = new List<double>();
			foreach (double d in unsortedList)
			{
				Sorter.AddDoubleSorted(sorted, d);
			}

			return sorted;
		}

		/// <summary>
		/// Adds a new <c>double</c> to a sorted <c>List</c>.
		/// </summary>
		public static void AddDoubleSorted(List<double> sortedList, double newValue)
		{
			// -2 means no element is larger, so append; -1 means the value is already present, so
			// skip it; any other value is the insert position. For example, adding 3 to [1, 3, 5]
			// changes nothing, while adding 4 inserts at index 2.
			int index = -2;
			for (int i = 0; i < sortedList.Count; i++)
			{
				if (sortedList[i] == newValue)
				{
					index = -1;
					break;
				}

				if (sortedList[i] > newValue)
				{
					index = i;
					break;
				}
			}

			if (index == -2)
			{
				// add last
				sortedList.Add(newValue);
				return;
			}

			if (index > -1)
			{
				sortedList.Insert(index, newValue);
			}
		}
	}
}
