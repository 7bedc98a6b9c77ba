namespace RalviVik.WAFServices.DataContracts.Filter
{
    /// <summary>
    /// A condition of a search filter: a SimpleCondition or an SQLCondition.
    /// </summary>
    public interface ISearchCondition
    {
    }
}
