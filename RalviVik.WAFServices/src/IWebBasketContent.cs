using RalviVik.WAFServices.DataContracts.WebBaskets;
using RalviVik.WAFServices.Exceptions;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// Read-only contract for basket contents and space. Its namespace lacks the settings segment
    /// used by the other contracts, so clients must bind to it separately.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services", Name = "webbasketcontent")]
    public interface IWebBasketContent
    {
        /// <summary>
        /// Gets the stored documents for the Web Baskets.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query identifying the web basket.</param>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Dictionary<Guid, long> DocumentsStored(ClientServiceSession session, WebBasketQuery query);

        /// <summary>
        /// Gets the free space for the Web Baskets.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query identifying the web baskets.</param>
        /// <returns>Dictionary with the web basket key as key and the free space in byte as value.</returns>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Dictionary<Guid, long> GetFreeSpace(ClientServiceSession session, WebBasketQuery query);

        /// <summary>
        /// Gets the used space for the Web Baskets.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query identifying the web baskets.</param>
        /// <returns>Dictionary with the web basket key as key and the used space in bytes as value.</returns>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Dictionary<Guid, ulong> GetUsedSpace(ClientServiceSession session, WebBasketQuery query);

        /// <summary>
        /// Returns basket information selected by a location query, not a basket query as the other
        /// operations in this contract use.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<WebBasketInfo> GetBasketsInfo(ClientServiceSession session, WebBasketLocationQuery query);
    }
}
