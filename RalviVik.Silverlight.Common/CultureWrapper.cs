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
            Name = name ?? string.Empty;
            Culture = IsSplitter ? CultureInfo.InvariantCulture : new CultureInfo(Name);
        }

        public string Name { get; private set; }

        public CultureInfo Culture { get; private set; }

        public bool IsSplitter
        {
            get { return Name == SplitterName; }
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
