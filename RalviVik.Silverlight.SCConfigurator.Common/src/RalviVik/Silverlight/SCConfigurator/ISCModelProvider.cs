/*
 * Contract for the model behind the SmartConnect configurator. It holds the configuration being
 * edited and observable lists of headers for configurations, dialogs, file cabinets, users, roles,
 * relationships, OCR configs and general profiles. Loading methods return void, so the collection
 * properties and CurrentConfiguration are the declared ways to read loaded data. Editing commands
 * add, move, resize and delete zones, anchors, buttons and connections, and events are declared
 * for the matching zone, connection and anchor changes. Saving, validation, name checks,
 * duplication and locking work on whole configurations by Guid or name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.Silverlight.SCConfigurator
{
    public interface ISCModelProvider
    {
        #region Properties
        DWFileCabinet FileCabinet { get; }

        /// <summary>
        /// Looks up one field of the file cabinet by its Guid.
        /// </summary>
        Field GetFileCabinetField(Guid fldGuid);

        SmartConnectConfiguration CurrentConfiguration { get; set; }
        BulkObservableCollection<SmartConnectHeader> Headers { get; set; }
        ObservableCollection<SearchDialogHeader> SearchDialogHeaders { get; set; }
        ObservableCollection<StoreDialogHeader> StoreDialogHeaders { get; set; }
        ObservableCollection<InfoDialogHeader> InfoDialogHeaders { get; set; }
        ObservableCollection<FileCabinetHeader> FileCabinetHeaders { get; set; }
        ObservableCollection<UserHeader> UserHeaders { get; set; }
        ObservableCollection<RoleHeader> RoleHeaders { get; set; }
        ObservableCollection<Relationship> Relationships { get; set; }
        ObservableCollection<OCRConfigHeader> OCRHeaders { get; set; }
        ObservableCollection<GeneralProfileHeader> GeneralProfileHeaders { get; set; }
        bool ProcessConfigAfterExecutionStep { get; set; }

        /// <summary>
        /// Dirty and valid state can only be queried here, not set.
        /// </summary>
        bool IsCurrentConfigurationChanged { get; }
        bool IsCurrentConfigurationValid { get; }

        bool CurrentUserHasRights { get; }
        bool RelationshipsLoaded { get; set; }

        RecognitionTechnology DefaultRecognitionTechnology { get; }
        RecognitionTechnology AlternativeRecognitionTechnology { get; }
        #endregion

        #region Commands

        void ChangeHotkeyModifier(ModifierKeys key);

        void ChangeHotkey(Key key);


        /// <summary>
        /// Property names are passed as strings, so renaming the target property is not caught by
        /// the compiler.
        /// </summary>
        void ChangeHeaderProperty(string Property, object value);

        /// <summary>
        /// Same string-named pattern, applied to any root object instead of the header.
        /// </summary>
        void ChangeProperty(object rootObject, string Property, object value);

        /// <summary>
        /// T binds the dialog to one DialogHeader subtype; the file cabinet header is passed
        /// separately.
        /// </summary>
        void ChangeDialog<T>(Dialog<T> dialog, FileCabinetHeader fcheader)
            where T : DialogHeader;

        void ChangeFaceSample(FaceSample face, ExtractionEngine engine);

        void ChangeConnectionFormats(Connection connection);

        /// <summary>
        /// Takes the connection collection to reorder together with the list of moves to apply to
        /// it.
        /// </summary>
        void ReorderConnections(ObservableCollection<Connection> connections, List<MoveItem> moveItems);

        /// <summary>
        /// Each element type has a parameterless overload and one taking a canvas position and
        /// size.
        /// </summary>
        ItemZone AddNewItemZone();

        ItemZone AddNewItemZone(double canvasLeft, double canvasTop, double width, double height);

        ListZone AddNewListZone();

        ListZone AddNewListZone(double canvasLeft, double canvasTop, double width, double height);
        
        Anchor AddNewAnchor();

        Anchor AddNewAnchor(double canvasLeft, double canvasTop, double width, double height);

        SmartConnectButton AddNewSmartConnectButton();

        SmartConnectButton AddNewSmartConnectButton(double canvasLeft, double canvasTop, double width, double height);

        /// <summary>
        /// Adds a connection into the given value-target collection, sourced either from a zone
        /// identified by Guid or from a fixed-value source.
        /// </summary>
        Connection AddNewConnection(Guid zoneId, ObservableCollection<Connection> valueTarget);

        Connection AddNewFixedValue(ConnectionSource fixedValue, ObservableCollection<Connection> valueTarget);

        /// <summary>
        /// Move and resize take only the zone Guid, no coordinates.
        /// </summary>
        void MoveItemZone(Guid zoneGuid);

        void ResizeItemZone(Guid zoneGuid);

        /// <summary>
        /// Deletions identify the item by its Guid.
        /// </summary>
        void DeleteItemZone(Guid id);

        void DeleteListZone(Guid id);

        void DeleteAnchor(Guid id);

        void DeleteConnection(Guid id);

        void DeleteSmartConnectButton(Guid id);

        #endregion

        #region EVENTS
        event PublicDelegates.ZoneModifiedDelegate ZoneAdded;

        event PublicDelegates.ZoneModifiedDelegate ZoneMoved;

        event PublicDelegates.ZoneModifiedDelegate ZoneResized;

        event PublicDelegates.ZoneModifiedDelegate ZoneRemoved;

        event PublicDelegates.ZoneModifiedDelegate ZoneRecSettingsChanged;


        event PublicDelegates.ConnectionModifiedDelegate ConnectionAdded;

        event PublicDelegates.ConnectionModifiedDelegate ConnectionMoved;

        event PublicDelegates.ConnectionModifiedDelegate ConnectionRemoved;


        event PublicDelegates.AnchorModifiedDelegate AnchorSearchStringChanged;

        event PublicDelegates.AnchorModifiedDelegate AnchorRecSettingsChanged;

        /// <summary>
        /// AnchorAdded has its own delegate type, while the other anchor events share
        /// AnchorModifiedDelegate.
        /// </summary>
        event PublicDelegates.AnchorAddedDelegate AnchorAdded;

        event PublicDelegates.AnchorModifiedDelegate AnchorMoved;

        event PublicDelegates.AnchorModifiedDelegate AnchorRemoved;
        #endregion

        #region Methods

        #region Startup
        void StartLoadingSmartConnectConfiguration(Guid guid);

        /// <summary>
        /// Overload that loads through a given client service session.
        /// </summary>
        void StartLoadingSmartConnectConfiguration(Guid gid, ClientServiceSession session);

        void StartLoadingSmartConnectHeaders();

        void StartLoadingFileCabinetHeaders();

        void StartLoadingDialogHeaders(DialogTypes types);

        void PopulateElementNames(ExecutionResultType erType);

        void StartLoadingDialog<T>(T header)
            where T : DialogHeader;

        void StartLoadingUserHeaders();

        void StartLoadingRoleHeaders();

        void StartLoadingRelationships();

        void StartLoadingGeneralProfileHeaders();

        void StartLoadingNewConfiguration(SmartConnectType scType);

        void StartLoadingOCRHeaders();

        void SaveCurrentConfiguration(SaveFlags flags);

        void StartDeletingSmartConnectConfiguration(Guid guid);

        void SaveSmartConnectHeader(SmartConnectHeader header);

        bool IsConfigurationNameUniqe(string configName);

        SmartConnectHeader GetConfigurationHeaderByName(string name);

        /// <summary>
        /// Validation is offered for the current configuration or for any given one.
        /// </summary>
        bool IsConfigurationValid();

        bool IsConfigurationValid(SmartConnectConfiguration config);

        void CleanUpConfiguration(SmartConnectConfiguration config);

        void CloseCurrentConfiguration();

        /// <summary>
        /// Duplication, locking and unlocking identify the configuration by Guid.
        /// </summary>
        void DuplicateConfiguration(Guid guid);

        void StartLoadingFileCabinet(Guid guid);

        string EnsureUniqueName(string nameBase, bool addNumberToFirst);

        #endregion

        void FireIsSaved(bool isSaved);

        List<Element> GetElementsOutsideScreenshot();

        List<Anchor> GetAnchorsBySearchString(string searchString);

        Dictionary<string, List<Anchor>> GetRedundantAnchors();

        void LockConfiguration(Guid guid);

        void UnLockConfiguration(Guid guid);
        #endregion
    }
}
