using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.WebBaskets;
using RalviVik.WAFServices.Exceptions;
using System.Collections.Generic;
using System.ServiceModel;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// Service contract for web basket locations and the baskets themselves.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services/settings", Name = "webbasket")]
    public interface IWebBasketService
    {
        /// <summary>
        ///     Gets the web basket location settings.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query.</param>
        /// <returns>List of web basket locations</returns>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<WebBasketLocation> GetWebBasketLocations(ClientServiceSession session, WebBasketLocationQuery query);


        /// <summary>
        /// Saves the settings for a web basket location.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="flags">The flags.</param>
        /// <exception cref="DWRightException">No right to save the web basket for this Organization.</exception>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveBasketLocation(ClientServiceSession session, WebBasketLocation settings, SaveFlags flags);

        /// <summary>
        /// Deletes web basket locations.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query.</param>
        /// <param name="flags">The flags.</param>
        /// <exception cref="DWRightException">No right to delete basket locations for this organization.</exception>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(DWDependenceException))]
        void DeleteBasketLocations(ClientServiceSession session, WebBasketLocationQuery query, DeleteFlags flags);

        /// <summary>
        /// Returns full web baskets matching the query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<WebBasket> GetWebBaskets(ClientServiceSession session, WebBasketQuery query);

        /// <summary>
        /// Saves a web basket as directed by the flags; may fault on session, rights, or not found.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveWebBasket(ClientServiceSession session, WebBasket settings, SaveFlags flags);

        /// <summary>
        /// Deletes every web basket matched by the query. Unlike location deletes, it declares a
        /// lock fault, not a dependence fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteWebBaskets(ClientServiceSession session, WebBasketQuery query, DeleteFlags flags);
    }
}
