/*
 * Describes one license (product, count, version, expiry) as a serializable setting and decides
 * whether it matches a LicenseQuery. KnownType lets NamedLicense instances travel where License is
 * declared, and NamedLicense narrows the match further.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization.Licenses
{
    [KnownType(typeof(NamedLicense))]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/license")]
    public class License : IDWQuerySetting
    {
        #region Properties

        [DataMember]
        public Guid Guid { get; internal set; }

        [DataMember]
        public DWProductTypes Product { get; internal set; }

        [DataMember]
        public double Count { get; internal set; }

        [DataMember]
        public Int64 Version { get; internal set; }

        [DataMember]
        public DateTime ExpiredOn { get; internal set; }

        [DataMember]
        public LicenseExpirationType ExpirationType { get; internal set; }

        #endregion

        #region Customer API
        /// <summary>
        /// A query that is not a LicenseQuery never matches. A null Products list accepts any
        /// product, while an empty list accepts none because Contains is false; a null
        /// ExpirationType accepts any type. Example: Products null and ExpirationType equal to this
        /// license's type gives true.
        /// </summary>
        public virtual bool IsSuitedToQuery(IDWQuery query)
        {
            LicenseQuery licQuery = query as LicenseQuery;

            if (licQuery == null)
                return false;

            bool bResult = licQuery.Products != null ? licQuery.Products.Contains(this.Product) : true;
            bResult &= licQuery.ExpirationType == null ? true : (this.ExpirationType == licQuery.ExpirationType);
            return bResult;
        }

        public override string ToString()
        {
            return string.Format("License key: {0}, product: {1}, count: {2}, expType: {3}", Guid, Product, Count, ExpirationType);
        }
        #endregion
    }
}
