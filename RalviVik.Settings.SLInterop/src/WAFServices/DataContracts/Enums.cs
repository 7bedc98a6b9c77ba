namespace RalviVik.WAFServices.DataContracts {

    /// <summary>
    /// Only this type in the file carries contract attributes, so renaming a member changes the
    /// value expected on the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum QueryUsage {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Administration,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Runtime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowOnlyAssigned,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DW_7_5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaskRecords,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompleteResult,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Read,
    }
    
    /// <summary>
    /// Header must itself be both a query setting and a Guid setting, so a header can be matched
    /// against a query and identified by its Guid.
    /// </summary>
    public interface IDWHeaderSetting<THeader> : IDWQuerySetting where THeader : IDWQuerySetting, IGuidSetting {
        THeader Header { get; set; }
    }
    
    /// <summary>
    /// Any object that implements this interface MUST also be a DWBaseSetting !
    /// </summary>
    public interface IDWQuery {
        /// <summary> some queries don't really offer filters, e.g. UserIsMemberQuery. 
        /// They can't be nullable but they are effectively pointless without a search value,
        /// So normal queries are with a non-empty search value and pointless views do not contain a condition
        /// Returns true if the the query contains a condition
        /// To avoid having inheritance in DataContracts
        /// </summary>
        bool ContainsCondition { get; }
    }
    
    /// <summary>
    /// Any object that implements this interface MUST also be a DWBaseSetting !
    /// </summary>
    public interface IDWQuerySetting {

        /// <summary>
        /// Returns true when this setting matches the given query, which is the basis for filtering
        /// settings.
        /// </summary>
        bool IsSuitedToQuery(IDWQuery query);
    }
    
    public interface IGuidSetting {

        System.Guid Guid { get; set; }
    }
    
    public interface IRelationsQuery {
        /// <summary> is used to support dialog/field/category/... queries with linked dialog/field/category queries. Warning! Do not allow Cyclic dependancy!
        /// </summary>
        RalviVik.WAFServices.DataContracts.Relations.RelationQuery Relations { get; set; }
        /// <summary>
        /// Check this before using Relations, since cyclic relation queries must not be built.
        /// </summary>
        bool IsValidRelationFilter();
    }
    
    /// <summary>
    /// Provides a way to script on rights.  This interface will be phased out over time and should be replaced by IRelationsQuery
    /// </summary>
    public interface IRightQuery {

        /// <summary>
        /// Null means no right is applied as a filter.
        /// </summary>
        System.Nullable<RalviVik.WAFServices.DataContracts.Relations.RelationRight> Right { get; set; }
    }
    
    public interface ITimestampSetting {

        System.DateTime Timestamp { get; set; }
    }
    
    /// <summary>
    /// Usage is special to not work with guid/name queries - primarily this query is used to execute "runtime" queries in managed DialogExpressions (e.g. "FIELD_IS_IN_SELECTLIST“)" from XmlSetting queries
    /// </summary>
    public interface IUsageQuery {

        /// <summary>
        /// Picks between administration and runtime use instead of matching by guid or name.
        /// </summary>
        RalviVik.WAFServices.DataContracts.QueryUsage QueryUsage { get; set; }
    }
    
    public interface IUserSetting {

        /// <summary>
        /// Integer user id that ties a setting to one user.
        /// </summary>
        int UID { get; set; }
    }
}
