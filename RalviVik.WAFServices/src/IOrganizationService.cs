/*
 * Declares the WCF contract for listing, creating and updating organizations; it declares no
 * delete operation.
 */
namespace RalviVik.WAFServices
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using RalviVik.WAFServices.DataContracts.Organization;
    using RalviVik.WAFServices.Exceptions;

    [ServiceContract(Namespace = "http://dev.vendor.example/services/settings", Name = "organization")]
    public interface IOrganizationService
    {
        /// <summary>
        /// This is the only operation in these contracts that takes a login and password instead of
        /// a ClientServiceSession, so it can be called without a session; it still declares
        /// DWSessionException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<OrganizationHeader> GetAvailableOrganizations(string login, string password);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<OrganizationHeader> GetOrganizationHeaders(ClientServiceSession session, OrganizationQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<OrganizationSettings> GetOrganizations(ClientServiceSession session, OrganizationQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void CreateOrganization(ClientServiceSession session, CreateOrganizationParams parameters);

        /// <summary>
        /// Update declares a not-found fault that create lacks, and it takes the same
        /// OrganizationSettings type that GetOrganizations returns, while create takes
        /// CreateOrganizationParams.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void UpdateOrganization(ClientServiceSession session, OrganizationSettings settings);
    }
}
