using System;
using System.Linq;

namespace RalviVik.WAFServices.DataContracts
{
    /// <summary>
    /// Static class for handling <see cref="WAFServices.DataContracts.SettingsQuery"/> in a primitive way.
    /// </summary>
    public static class SettingsQueryManager
    {
        /// <summary>
        /// HasMatch: Compares the SettingsQuery with the specified parameters to see if the items match. Used to query settings items.
        /// </summary>
        /// <param name="query">query with min one search parameter for filtering settings fitting the parameter (starting point is "from" table)</param>
        /// <param name="id">query if the result has to be from a specific id</param>
        /// <param name="guid">query if the result  has to be from a specific guid</param>
        /// <param name="name">query if the result result has to be from a specific name</param>
        /// <returns>true if the paramter matches the values of the query, otherwise false.</returns>
        public static bool HasMatch(IDWQuery query, int? id, Guid guid, string name)
        {
            // Only SettingsQuery or a derived type is accepted; any other query, or null, throws
            // instead of returning false.
            SettingsQuery sq = query as SettingsQuery;
            if (sq == null) throw new Exception(string.Format("Unable to cast query with type '{0}' to 'SettingsQuery'", (query != null) ? query.GetType().FullName : "null"));

            // Each unset criterion counts as a match; every set criterion must match.
            bool matchFlag = ((sq.Guid == null) || (guid == (Guid)sq.Guid));
            // Case-insensitive with the invariant culture; a null or empty Name in the query
            // matches any name.
            matchFlag &= ((string.IsNullOrEmpty(sq.Name)) ? true : (string.Compare(sq.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0));
            // Unlike IDs below, a non-null but empty Guids list matches nothing.
            matchFlag &= ((sq.Guids != null) ? (sq.Guids.Contains(guid)) : true);

            // A null id skips both id checks, so it matches whatever ID and IDs the query holds.
            if (id != null)
            {
                matchFlag &= ((sq.ID.HasValue) ? ((int)id == (int)sq.ID) : true);
                matchFlag &= ((sq.IDs != null) && (sq.IDs.Count > 0) ? (sq.IDs.Contains((int)id)) : true);
            }

            return matchFlag;
        }
    }
}
