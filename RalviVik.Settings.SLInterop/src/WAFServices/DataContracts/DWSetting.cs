using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts
{
    /// <summary>
    /// Settings are simple data holder objects
    /// </summary>
    [Serializable]
    [DataContract( Namespace = "http://dev.ralvivik.com/settings/interop" )]
    public abstract class DWSetting : IDWQuerySetting
    {
        /// <summary>
        /// Determines whether a particular setting can be reversed out with a query
        /// </summary>
        /// <param name="query">The setting to test</param>
        /// <returns>True, when the setting can be obtained by querying for the specified items</returns>
        public abstract bool IsSuitedToQuery( IDWQuery query );
    }
}
