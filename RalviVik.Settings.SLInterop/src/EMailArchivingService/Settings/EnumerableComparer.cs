using System;
using System.Collections.Generic;
using System.Linq;


namespace RalviVik.EMailArchivingService.Settings
{
    public class EnumerableComparer<T> 
    {
        /// <summary>
        /// True when both hold the same items the same number of times, in any order. Two nulls are
        /// equal; one null is not.
        /// </summary>
        public bool Execute(IEnumerable<T> obj1, IEnumerable<T> obj2)
        {
            if (obj1 == null && obj2 == null)
                return true;

            if (obj1 == null && obj2 != null)
                return false;

            if (obj1 != null && obj2 == null)
                return false;

            // Items of obj2 lower these counts, so all must end at zero. Example: {a, a, b}
            // against {a, b, b} ends with a at 1, b at -1.
            Dictionary<T, int> dctObj1 = new Dictionary<T, int>();

            // count number of items in enumerator1
            foreach (var item in obj1)
            {
                if (dctObj1.ContainsKey(item))
                    dctObj1[item]++;
                else
                    dctObj1[item] = 1;
            }

            // create new list from key-collection of dictionary
            List<T> keyList = new List<T>(dctObj1.Keys);
            // loop each item in enumerator2
            foreach (T item in obj2)
            {
                // try to find item in keylist
                int keyIndex = keyList.FindIndex(listKey => listKey.Equals(item));
                // if we can't find key (item) in dict key collection we have no match -> return false
                if (keyIndex < 0)
                    return false;
                T key = keyList[keyIndex];
                // decrement count found in dict
                dctObj1[key]--;
            }

            // loop all values of dictionary
            foreach (int i in dctObj1.Values)
            {
                // if there is a number different than 0 means there never been the same amount (count) of items in the list
                // so return false
                if (i != 0)
                    return false;
            }
            return true;
        }
    }
}
