/*
 * Header for a stored regular expression, holding the pattern text and matching it against a
 * RegExQuery on top of SettingsHeader matching. Its contract shares the organization namespace.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.RegEx
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class RegExHeader : SettingsHeader
    { 
        #region Public Properties

        [DataMember]
        public string Expression {get; set;}

        #endregion

        #region Base Members

        public override string ToString()
        {
            return string.Format("Regular Expression {0}, Expression({1}))", base.ToString(), this.Expression);
        }

        /// <summary>
        /// With a RegExQuery that carries a non-empty Expression, the header matches only if the
        /// two patterns are equal ignoring case under the invariant culture; a null or empty query
        /// pattern adds no condition. Example: "^A+$" matches a stored "^a+$".
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool bResult = base.IsSuitedToQuery(query);

            RegExQuery regexQuery = query as RegExQuery;
            if( regexQuery == null )
                return bResult;

            bResult &= !string.IsNullOrEmpty(regexQuery.Expression) ? 
                          string.Compare(regexQuery.Expression, this.Expression, StringComparison.InvariantCultureIgnoreCase) == 0 : true;
            return bResult;
        }
        #endregion
    }
}
