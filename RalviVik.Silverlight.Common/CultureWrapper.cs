using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RalviVik.Silverlight.Common
{
    /// <summary>
    /// A culture as a list entry. The empty name stands for the custom entry (invariant culture),
    /// "[splitter]" for a separator line that cannot be chosen.
    /// </summary>
    public class CultureWrapper
    {
        private const string SplitterName = "[splitter]";

        public CultureWrapper(string name)
        {
            ShortName = name ?? string.Empty;
            Culture = IsSplitter ? CultureInfo.InvariantCulture : new CultureInfo(ShortName);
        }

        public string ShortName { get; private set; }

        public string Name
        {
            get { return Culture.Name; }
        }

        public CultureInfo Culture { get; private set; }

        public bool IsSplitter
        {
            get { return ShortName == SplitterName; }
        }

        /// <summary>The culture's short and long date patterns.</summary>
        public IEnumerable<string> DateFormats
        {
            get
            {
                var format = Culture.DateTimeFormat;
                return format.GetAllDateTimePatterns('d').Concat(format.GetAllDateTimePatterns('D')).Distinct().ToList();
            }
        }

        public override string ToString()
        {
            return IsSplitter ? string.Empty : Culture.DisplayName;
        }
    }
}
