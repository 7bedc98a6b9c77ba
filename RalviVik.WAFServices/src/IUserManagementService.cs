/*
 * Declares the WCF contract for user administration: passwords, pictures, users, trusted users,
 * roles, general profiles and groups. Each operation takes a ClientServiceSession first. Users,
 * roles, general profiles and groups each have a header getter, a full getter, a Save and a
 * Delete. Saves declare session, rights and not-found faults, and deletes add
 * DWDependenceException. Trusted users only have getters here.
 */
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.Exceptions;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// Shares its Namespace value with ISystemSettingsService, so the Name value is what tells the
    /// two contracts apart on the wire.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services/settings", Name = "usermanagement")]
    public interface IUserManagementService
    {
        /// <summary>
        /// Identifies the user by Guid and takes both the old and the new password. It declares
        /// only the session fault, with no rights fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        void ChangeUserPassword(ClientServiceSession session, Guid userKey, string oldPassword, string newPassword);
        
        /// <summary>
        /// Selects users with the same UserQuery as GetUserHeaders and GetUsers, but returns raw
        /// picture bytes in a dictionary keyed by Guid rather than user objects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Dictionary<Guid, byte[]> GetPictures(ClientServiceSession session, UserQuery query);

        /// <summary>
        /// Unlike GetPictures, this operation declares DWRightException. It targets one user by
        /// Guid instead of a query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SetPicture(ClientServiceSession session, Guid userKey, byte[] picture);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<UserHeader> GetUserHeaders(ClientServiceSession session, UserQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DWUser> GetUsers(ClientServiceSession session, UserQuery query);

        /// <summary>
        /// Besides the session and rights faults, declares DWNotFoundInDatabaseException, so a save
        /// can fail with a not-found fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveUser(ClientServiceSession session, DWUser settings, SaveFlags flags);

        /// <summary>
        /// Deletes by UserQuery rather than by key, so one call can cover several users. It adds
        /// DWDependenceException to the faults that SaveUser declares.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(DWDependenceException))]
        void DeleteUsers(ClientServiceSession session, UserQuery query, DeleteFlags flags);

        /// <summary>
        /// Trusted users have a header getter and a full getter but no save or delete operation in
        /// this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TrustedUserHeader> GetTrustedUserHeaders(ClientServiceSession session, TrustedUserQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TrustedUser> GetTrustedUsers(ClientServiceSession session, TrustedUserQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<RoleHeader> GetRoleHeaders(ClientServiceSession session, RoleQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<Role> GetRoles(ClientServiceSession session, RoleQuery query);

        /// <summary>
        /// Follows the same fault set as SaveUser: session, rights and not-found.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveRole(ClientServiceSession session, Role settings, SaveFlags flags);

        /// <summary>
        /// Like DeleteUsers, removes every role the query matches and declares
        /// DWDependenceException in addition to the save faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(DWDependenceException))]
        void DeleteRoles(ClientServiceSession session, RoleQuery query, DeleteFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<GeneralProfileHeader> GetGeneralProfileHeaders(ClientServiceSession session, GeneralProfileQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<GeneralProfile> GetGeneralProfiles(ClientServiceSession session, GeneralProfileQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveGeneralProfile(ClientServiceSession session, GeneralProfile settings, SaveFlags flags);

        /// <summary>
        /// Query-based delete for general profiles, with the same four declared faults as
        /// DeleteUsers and DeleteRoles.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(DWDependenceException))]
        void DeleteGeneralProfiles(ClientServiceSession session, GeneralProfileQuery query, DeleteFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<GroupHeader> GetGroupHeaders(ClientServiceSession session, GroupQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<Group> GetGroups(ClientServiceSession session, GroupQuery query);

        /// <summary>
        /// Group saves take the full Group object plus SaveFlags, matching the user, role and
        /// profile saves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveGroup(ClientServiceSession session, Group settings, SaveFlags flags);

        /// <summary>
        /// Completes the group set with a query-based delete that declares the same four faults as
        /// the other deletes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(DWDependenceException))]
        void DeleteGroups(ClientServiceSession session, GroupQuery query, DeleteFlags flags);
    }
}
