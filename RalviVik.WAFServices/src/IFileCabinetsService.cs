/*
 * Declares the WCF contract through which clients read, save and delete file cabinets and related
 * search dialogs, store dialogs, result lists, tree views, info dialogs, task lists, file cabinet
 * profiles and document links. Most kinds follow one sequence: a header getter returns summaries
 * for a query, a plural getter returns full objects for the same query type, and Save and Delete
 * write changes with SaveFlags or DeleteFlags. Every operation takes the caller's
 * ClientServiceSession first and declares DWSessionException, so a session problem can reach
 * clients as a typed fault from any call.
 */
namespace RalviVik.WAFServices
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using RalviVik.Notification.Settings;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.Filter;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.Exceptions;

    /// <summary>
    /// Each ServiceKnownType lets the data contract serializer send an SQLCondition,
    /// SimpleCondition or SearchFilter instance where an operation's data declares a more general
    /// type. A new derived type sent over this contract needs its own entry here, or serialization
    /// fails. The contract Name and Namespace form its wire identity, shared in namespace with the
    /// other settings contracts, so changing either breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.vendor.example/services/settings", Name = "filecabinet")]
    [System.ServiceModel.ServiceKnownType(typeof(SQLCondition))]
    [System.ServiceModel.ServiceKnownType(typeof(SimpleCondition))]
    [System.ServiceModel.ServiceKnownType(typeof(SearchFilter))]
    public interface IFileCabinetsService
    {
        // Filecabinet headers
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<FileCabinetHeader> GetFileCabinetHeaders(ClientServiceSession session, FileCabinetQuery query);

        // Filecabinets
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DWFileCabinet> GetFileCabinets(ClientServiceSession session, FileCabinetQuery query);
        /// <summary>
        /// A client receives a typed FaultException&lt;T&gt; only for detail types listed on the
        /// operation, and any other thrown exception reaches it as a general fault. This save is
        /// the only one in the contract that also declares LockException, so the other saves need
        /// an added FaultContract before they can report a lock as a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        [FaultContract(typeof(DWRightException))]
        void SaveFileCabinet(ClientServiceSession session, DWFileCabinet settings, SaveFlags flags);
        /// <summary>
        /// Deletion takes a query rather than one identifier, and this is the only delete in the
        /// contract that declares DWDependenceException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWDependenceException))]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteFileCabinets(ClientServiceSession session, FileCabinetQuery query, DeleteFlags flags);

        /// <summary>
        /// Search dialogs, like the store dialog, result list, tree view, info dialog and task list
        /// groups below, offer a header getter, a query getter taking a content filter flag, and an
        /// obsolete single-Guid getter.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SearchDialogHeader> GetSearchDialogHeaders(ClientServiceSession session, SearchDialogQuery query);
        
        /// <summary>
        /// Obsolete only makes the compiler warn code that calls this method through the interface;
        /// the operation stays exposed to clients for as long as it carries OperationContract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetSearchDialogs'!")]
        SearchDialog GetSearchDialog(ClientServiceSession session, Guid guid, SearchDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SearchDialog> GetSearchDialogs(ClientServiceSession session, SearchDialogQuery query, SearchDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveSearchDialog(ClientServiceSession session, SearchDialog settings, SaveFlags flags);
        /// <summary>
        /// Each dialog, result list, task list and profile delete declares LockException, which the
        /// matching save does not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteSearchDialogs(ClientServiceSession session, SearchDialogQuery query, DeleteFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<StoreDialogHeader> GetStoreDialogHeaders(ClientServiceSession session, StoreDialogQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetStoreDialogs'!")]
        StoreDialog GetStoreDialog(ClientServiceSession session, Guid guid, StoreDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<StoreDialog> GetStoreDialogs(ClientServiceSession session, StoreDialogQuery query, StoreDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveStoreDialog(ClientServiceSession session, StoreDialog settings, SaveFlags flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteStoreDialogs(ClientServiceSession session, StoreDialogQuery query, DeleteFlags flags);

        /// <summary>
        /// Operations here use the ResultList name while the full type they return is
        /// ResultListDialog, so the content filter flag is ResultListDialogContentFilterFlag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<ResultListHeader> GetResultListHeaders(ClientServiceSession session, ResultListQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetResultLists'!")]
        ResultListDialog GetResultList(ClientServiceSession session, Guid guid, ResultListDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<ResultListDialog> GetResultLists(ClientServiceSession session, ResultListQuery query, ResultListDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveResultList(ClientServiceSession session, ResultListDialog settings, SaveFlags flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteResultLists(ClientServiceSession session, ResultListQuery query, DeleteFlags flags);

        /// <summary>
        /// Tree views can only be read through this contract: no save or delete operation is
        /// declared for them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TreeViewHeader> GetTreeViewHeaders(ClientServiceSession session, TreeViewQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetTreeViews'!")]
        TreeView GetTreeView(ClientServiceSession session, Guid guid, TreeViewContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TreeView> GetTreeViews(ClientServiceSession session, TreeViewQuery query, TreeViewContentFilterFlag flags);

        /// <summary>
        /// Info dialogs can be saved but have no delete operation in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<InfoDialogHeader> GetInfoDialogHeaders(ClientServiceSession session, InfoDialogQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetInfoDialogs'!")]
        InfoDialog GetInfoDialog(ClientServiceSession session, Guid guid, InfoDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<InfoDialog> GetInfoDialogs(ClientServiceSession session, InfoDialogQuery query, InfoDialogContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveInfoDialog(ClientServiceSession session, InfoDialog settings, SaveFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TaskListHeader> GetTaskListHeaders(ClientServiceSession session, TaskListQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [Obsolete("Replaced by 'GetTaskLists'!")]
        TaskList GetTaskList(ClientServiceSession session, Guid guid, TaskListContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<TaskList> GetTaskLists(ClientServiceSession session, TaskListQuery query, TaskListContentFilterFlag flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveTaskList(ClientServiceSession session, TaskList settings, SaveFlags flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteTaskLists(ClientServiceSession session, TaskListQuery query, DeleteFlags flags);

        /// <summary>
        /// Profiles have the full header, list, save and delete set, but like file cabinets their
        /// getter takes no content filter flag and there is no obsolete single-Guid getter.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<FileCabinetProfileHeader> GetFileCabinetProfileHeaders(ClientServiceSession session, FileCabinetProfileQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<FileCabinetProfile> GetFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        void SaveFileCabinetProfile(ClientServiceSession session, FileCabinetProfile settings, SaveFlags flags);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        [FaultContract(typeof(LockException))]
        void DeleteFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query, DeleteFlags flags);

        /// <summary>
        /// Document links are read-only here: headers and full links are fetched with the same
        /// DocumentLinkQuery, and no save or delete is declared.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DocumentLinkHeader> GetDocumentLinkHeaders(ClientServiceSession session, DocumentLinkQuery query);
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DocumentLink> GetDocumentLinks(ClientServiceSession session, DocumentLinkQuery query);
    }
}
