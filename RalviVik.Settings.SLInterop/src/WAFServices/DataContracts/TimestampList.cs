/*
 * A list of timestamped items that also reports the latest timestamp among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/interop")]
    public class TimestampList<TItem> : List<TItem> where TItem: ITimestampSetting
    {
        /// <summary>
        /// Returns the highest timestamp from  "items".
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                // Max over an empty list throws InvalidOperationException, because DateTime is a
                // non-nullable value type.
                return this.Select(item => item.Timestamp).Max();;
            }
        }
    }
}
