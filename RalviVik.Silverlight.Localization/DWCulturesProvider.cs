using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Localization
{
    /// <summary>The cultures a user can choose for formats.</summary>
    public static class DWCulturesProvider
    {
        /// <summary>Every specific culture, ordered by display name.</summary>
        public static IEnumerable<CultureWrapper> GetCultures()
        {
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .OrderBy(c => c.DisplayName)
                .Select(c => new CultureWrapper(c.Name))
                .ToList();
        }
    }
}
