/*
 * Keeps the client-side model for editing a smart-connect configuration. It holds the
 * configuration being edited, the header lists and relationships loaded from the settings service,
 * the selected file cabinet and the current user's rights. The constructors store the language
 * wrapper, culture and service client, create empty collections, attach a completion handler to
 * each asynchronous service call and subscribe to login, language and unlock events from the event
 * aggregator. Assigning CurrentConfiguration moves the PropertyChanged handlers from the old zone
 * and anchor definitions to the new ones, saves a serialized baseline of the new configuration,
 * resets the cabinet and dialog state, and publishes ConfigurationChanged.
 * IsCurrentConfigurationChanged serializes the current state again and compares it with the stored
 * baselines.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Text;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.Extensions;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
using RalviVik.Desktop.SmartConnect.Common;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using RalviVik.WAFServices.Clients;
using System.ComponentModel;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.UserManagement;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {

        #region CONSTANTS

        const double SESSION_TIMEOUT = 30;

        #endregion CONSTANTS

        #region FIELDS

        LoginInfo loginInfo;
        SettingsServiceClient serviceClient;

        //SmarConnect operations helpers
        Guid tempFCGuid;
        SmartConnectConfiguration tempConfig = null;
        DialogTypes tempTypes;
        DialogHeader tempDialogHeader;

        /// <summary>
        /// Baselines for change detection. IsCurrentConfigurationChanged compares fresh
        /// serializations against these strings, and an empty string is the baseline when no
        /// configuration is set.
        /// </summary>
        string OriginalConfiguration = string.Empty;
        string OriginalRelations = string.Empty;
        char blackCircle = Convert.ToChar(9679);
        DateTime SessionExpireTime = DateTime.Now;
        #endregion FIELDS

        #region PROPERTIES

        //Configuration
        SmartConnectConfiguration m_CurrentConfiguration;
        /// <summary>
        /// Read through the FileCabinet property. The CurrentConfiguration setter clears it, so a
        /// cabinet chosen for one configuration never carries over to the next.
        /// </summary>
        DWFileCabinet SelectedFC;
        LanguageWrapper LangWrapper;

        //Relations
        ObservableCollection<Relationship> m_Relationships;


        #region PREDEFINED DELEGATE FUNCTIONS

        /// <summary>
        /// Handler slots for zone, connection and anchor changes. Slots set to an empty lambda can
        /// be invoked without a null check. The others stay null until something assigns them.
        /// </summary>
        Common.BussinessObjects.PublicDelegates.ZoneModifiedDelegate zoneModifiedHandler1;
        Common.BussinessObjects.PublicDelegates.ZoneModifiedDelegate zoneModifiedHandler2;
        Common.BussinessObjects.PublicDelegates.ZoneModifiedDelegate zoneModifiedHandler3;
        Common.BussinessObjects.PublicDelegates.ZoneModifiedDelegate zoneModifiedHandler4;
        Common.BussinessObjects.PublicDelegates.ZoneModifiedDelegate zoneModifiedHandler5;

        Common.BussinessObjects.PublicDelegates.ConnectionModifiedDelegate connectionModifiedHandler1;
        Common.BussinessObjects.PublicDelegates.ConnectionModifiedDelegate connectionModifiedHandler2 = (sender, connection) => { };
        Common.BussinessObjects.PublicDelegates.ConnectionModifiedDelegate connectionModifiedHandler3;

        Common.BussinessObjects.PublicDelegates.AnchorModifiedDelegate anchorModifiedHandler1 = (sender, anchor, anchorDef) => { };
        Common.BussinessObjects.PublicDelegates.AnchorModifiedDelegate anchorModifiedHandler2;
        Common.BussinessObjects.PublicDelegates.AnchorAddedDelegate anchorAddedHandler;
        Common.BussinessObjects.PublicDelegates.AnchorModifiedDelegate anchorModifiedHandler3 = (sender, anchor, anchorDef) => { };
        Common.BussinessObjects.PublicDelegates.AnchorModifiedDelegate anchorModifiedHandler4;


        #endregion PREDEFINED DELEGATE FUNCTIONS

        /// <summary>
        /// FileCabinet field from the dictionary
        /// </summary>
        /// <param name="fldGuid">Field guid</param>
        /// <returns>Instance of the RalviVik.WAFServices.DataContracts.FileCabinet.Field</returns>
        public RalviVik.WAFServices.DataContracts.FileCabinet.Field GetFileCabinetField(Guid fldGuid)
        {
            // Stays null when no cabinet is selected or no field has the requested guid. Callers
            // must handle a null result.
            RalviVik.WAFServices.DataContracts.FileCabinet.Field fld = null;
            if (FileCabinet != null)
            {
                // Linear scan that stops at the first match. If two fields shared a guid, only the
                // first would be returned.
                foreach (RalviVik.WAFServices.DataContracts.FileCabinet.Field getField in FileCabinet.Fields)
                {
                    if (getField.Guid == fldGuid)
                    {
                        fld = getField;
                        break;
                    }

                }
            }

            return fld;
        }


        public DWFileCabinet FileCabinet
        {
            get
            {
                // Null whenever a new CurrentConfiguration has been assigned and no cabinet has
                // been selected since.
                return  SelectedFC;
            }
        }

        public SmartConnectConfiguration CurrentConfiguration
        {
            get
            {
                return m_CurrentConfiguration;
            }
            set
            {
                // Detaching has to happen before the field is overwritten, because
                // DetachConfigurationEvents walks the zone and anchor definitions of
                // CurrentConfiguration. Skipping it would leave the old definitions still raising
                // events into this model.
                if (m_CurrentConfiguration != null)
                {
                    //Unwire the events for previous configuration
                    DetachConfigurationEvents();
                }

                //Set the value
                m_CurrentConfiguration = value;

                //Attach the evnets for this configuration
                if (m_CurrentConfiguration != null)
                {
                    // Runs before the handlers are attached and before the baseline snapshot below
                    // is taken, so the snapshot reflects the populated object.
                    m_CurrentConfiguration.PopulateRuntimeProperties();
                    AttachConfigurationEvents();
                
                }

                // A null configuration gives an empty baseline, because GetSerializedConfiguration
                // returns string.Empty for null.
                OriginalConfiguration = GetSerializedConfiguration(m_CurrentConfiguration);

                //Clear the collections
                ClearCollections();
                // Clears the cached dialog fields and the adaptation flag so no dialog state from
                // the previous configuration is reused.
                dialogFields = null;

                configurationAdaptedToDialog = false;
                SelectedFC = null;

                //Notify the other subscribers
                EventService.Aggregator.GetEvent<ConfigurationChanged>().Publish(new ConfigurationChangedEventArgs()
                {
                    Configuration = m_CurrentConfiguration
                });
            }
        }


        public bool CurrentUserHasRights
        {
            get;
            private set;
        }

        public bool CurrentUserCanManage
        {
            get;
            private set;
        }

        public bool IsCurrentConfigurationValid
        {
            get
            {
                // Evaluated on every read rather than cached, so it reflects edits made since the
                // last read.
                return IsConfigurationValid();
            }
        }

        public bool RelationshipsLoaded
        {
            get;
            set;
        }

        public BulkObservableCollection<SmartConnectHeader> Headers
        {
            get;
            set;
        }
        public ObservableCollection<FileCabinetHeader> FileCabinetHeaders
        {
            get;
            set;
        }
        public ObservableCollection<UserHeader> UserHeaders
        {
            get;
            set;
        }
        /// <summary>
        /// Public backing field of RoleHeaders. Assigning it directly has the same effect as using
        /// the property setter.
        /// </summary>
        public ObservableCollection<RoleHeader> roleHeaders;
        public ObservableCollection<RoleHeader> RoleHeaders
        {
            get
            {
                return roleHeaders;
            }
            set
            {
                roleHeaders = value;
            }
        }

        public ObservableCollection<Relationship> Relationships
        {
            get
            {
                // Created lazily, so the getter never returns null, even right after the setter
                // was given null.
                if (m_Relationships == null)
                    m_Relationships = new ObservableCollection<Relationship>();
                return m_Relationships;
            }
            set
            {
                m_Relationships = value;
            }
        }
        /// <summary>
        /// Set to 1 in InitializeProperties.
        /// </summary>
        int currentNewConfig;
        public ObservableCollection<OCRConfigHeader> OCRHeaders
        {
            get;
            set;
        }
        public ObservableCollection<GeneralProfileHeader> GeneralProfileHeaders
        {
            get;
            set;
        }

        public CultureInfo CurrentCulture
        {
            get;
            private set;
        }

        public ObservableCollection<SearchDialogHeader> SearchDialogHeaders
        {
            get;
            set;
        }
        public ObservableCollection<StoreDialogHeader> StoreDialogHeaders
        {
            get;
            set;
        }
        public ObservableCollection<InfoDialogHeader> InfoDialogHeaders
        {
            get;
            set;
        }

        List<DialogField> dialogFields;
        bool configurationAdaptedToDialog;
        public bool IsCurrentConfigurationChanged
        {
            get
            {
                // With no configuration there is nothing to compare, so the model reports no
                // changes.
                if (CurrentConfiguration == null)
                    return false;

                // Both parts are serialized fresh on every read, which makes this property costly
                // on large configurations.
                string currentRelations = GetSerializedRelations(Relationships);
                string currentConfig = GetSerializedConfiguration(CurrentConfiguration);

                bool isConfig = OriginalConfiguration.Equals(currentConfig);
                
                bool isRelations = OriginalRelations.Equals(currentRelations);

                // Unchanged only when both strings match their baselines exactly. For example, a
                // single edited zone property changes the configuration string, makes isConfig
                // false and turns the result to true.
                bool result = isConfig && isRelations;

                return !result;
            }
        }

        public bool IsConfigurationSaved
        {
            get
            {
                if (CurrentConfiguration == null)
                    return false;
                
                //Compare the CurrentConfiguration with the Headers
                if (Headers.ContainsHeaderGuid(CurrentConfiguration.Header.Guid))
                {
                    return true;
                }

                return false;
            }
        }

        //Business Rules:
        //Depending of smart connect type (store, search or import)
        //Store has ShowStoreDialog property
        //Search has ShowSearchDialog property
        //Import has StoreChangesImmediately property
        public bool ProcessConfigAfterExecutionStep
        {
            get
            {
                // Reads false when there is no configuration, no ProcessConfig, or when
                // GetProcessConfigStep finds no flag for the type. Callers cannot tell these cases
                // apart from a flag that is really false.
                return ((CurrentConfiguration != null) && (CurrentConfiguration.Body.ProcessConfig != null) && (GetProcessConfigStep(CurrentConfiguration.Body.ProcessConfig) == true));
            }
            set
            {
                // Writes are silently dropped in the same cases where the getter falls back to
                // false.
                if ((CurrentConfiguration != null) && (CurrentConfiguration.Body.ProcessConfig != null))
                    SetProcessConfigStep(CurrentConfiguration.Body.ProcessConfig, value);
            }
        }
        /// <summary>
        /// The profile type selects which flag is written. SmartSearch maps to ShowSearchDialog, SmartStore
        /// to ShowStoreDialog and SmartIndexEnhancement to StoreChangesImmediately. If ProcessConfig is not the
        /// subtype matching the type, nothing is written.
        /// </summary>
        void SetProcessConfigStep(RecognitionProcessConfig recognitionProcessConfig, bool value)
        {
            if (CurrentConfiguration != null)
            {
                switch (CurrentConfiguration.Header.SmartConnectType)
                {
                    case SmartConnectType.SmartSearch:
                        SmartSearchConfig countConfig = recognitionProcessConfig as SmartSearchConfig;
                        if (countConfig != null)
                            countConfig.ShowSearchDialog = value;

                        break;
                    case SmartConnectType.SmartStore:
                        SmartStoreConfig charConfig = recognitionProcessConfig as SmartStoreConfig;
                        if (charConfig != null)
                            charConfig.ShowStoreDialog = value;

                        break;
                    case SmartConnectType.SmartIndexEnhancement:
                        SmartIndexEnhancementConfig barCodeConfig = recognitionProcessConfig as SmartIndexEnhancementConfig;
                        if (barCodeConfig != null)
                            barCodeConfig.StoreChangesImmediately = value;

                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Reverse of SetProcessConfigStep with the same type-to-flag mapping. An unknown
        /// smart-connect type or a ProcessConfig of the wrong subtype falls through to false.
        /// </summary>
        bool GetProcessConfigStep(RecognitionProcessConfig recognitionProcessConfig)
        {
            if (CurrentConfiguration != null)
            {
                switch (CurrentConfiguration.Header.SmartConnectType)
                {
                    case SmartConnectType.SmartSearch:
                        SmartSearchConfig countConfig = recognitionProcessConfig as SmartSearchConfig;
                        if (countConfig != null)
                            return countConfig.ShowSearchDialog;

                        break;
                    case SmartConnectType.SmartStore:
                        SmartStoreConfig charConfig = recognitionProcessConfig as SmartStoreConfig;
                        if (charConfig != null)
                            return charConfig.ShowStoreDialog;

                        break;
                    case SmartConnectType.SmartIndexEnhancement:
                        SmartIndexEnhancementConfig barCodeConfig = recognitionProcessConfig as SmartIndexEnhancementConfig;
                        if (barCodeConfig != null)
                            return barCodeConfig.StoreChangesImmediately;

                        break;
                    default:
                        break;
                }
            }

            return false;
        }

        public RecognitionTechnology DefaultRecognitionTechnology
        {
            get
            {
                var result = RecognitionTechnology.None;

                // Becomes OCR only when the face sample has a textshot with at least one string
                // box. For example, a textshot with zero boxes leaves the result at None.
                if (CurrentConfiguration != null)
                {
                    if (CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                    {
                        //Check for textshot
                        var textShot = CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Textshot;
                        if (textShot != null && textShot.StringBoxes.Count > 0)
                        {
                            result = RecognitionTechnology.OCR;
                        }
                    }
                }

                return result;
            }
        }

        public RecognitionTechnology AlternativeRecognitionTechnology
        {
            get
            {
                // Maps OCR to None and passes any other default value through unchanged.
                var result = DefaultRecognitionTechnology;
                if (DefaultRecognitionTechnology == RecognitionTechnology.OCR)
                {
                    result = RecognitionTechnology.None;
                }

                return result;
            }
        }

        #endregion PROPERTIES

        #region CONSTRUCTOR

        /// <summary>
        /// Convenience chain. This constructor creates a new service client with the invariant
        /// culture, and the next one adds a new LanguageWrapper, so both end in the three-argument
        /// constructor.
        /// </summary>
        public SCModelProvider()
            : this(new SettingsServiceClient(), CultureInfo.InvariantCulture)
        { }

        public SCModelProvider(SettingsServiceClient client, CultureInfo culture )
            : this(new LanguageWrapper(), client, culture)
        { }

        public SCModelProvider(LanguageWrapper lWrapper, SettingsServiceClient client, CultureInfo culture)
        {
            // The fields are assigned before the registration calls below, because
            // RegisterServiceEvents subscribes to events on serviceClient.
            this.LangWrapper = lWrapper;
            CurrentCulture = culture;
            this.serviceClient = client;

            // Collections must exist before the event registrations, since subscribed handlers may
            // fill them.
            InitializeProperties();

            RegisterServiceEvents();
            RegisterEventPoolEvents();
        }

        #endregion CONSTRUCTOR

        #region PRIVATE METHODS

        /// <summary>
        /// Initializes Model properties
        /// </summary>
        void InitializeProperties()
        {
            // Every collection starts empty and non-null, so bindings and lookups such as
            // Headers.ContainsHeaderGuid never see null.
            Headers = new BulkObservableCollection<SmartConnectHeader>();
            FileCabinetHeaders = new ObservableCollection<FileCabinetHeader>();
            UserHeaders = new ObservableCollection<UserHeader>();
            RoleHeaders = new ObservableCollection<RoleHeader>();
            Relationships = new ObservableCollection<Relationship>();
            OCRHeaders = new ObservableCollection<OCRConfigHeader>();
            GeneralProfileHeaders = new ObservableCollection<GeneralProfileHeader>();
            SearchDialogHeaders = new ObservableCollection<SearchDialogHeader>();
            StoreDialogHeaders = new ObservableCollection<StoreDialogHeader>();
            InfoDialogHeaders = new ObservableCollection<InfoDialogHeader>();
            // Rights start denied and are raised only after the service answers the checks started
            // in UpdateRights.
            this.CurrentUserHasRights = false;
            this.CurrentUserCanManage = false;

            currentNewConfig = 1;
        }

        /// <summary>
        /// Broadcasts the save state through the aggregator. The model keeps no copy of the value.
        /// </summary>
        public void FireIsSaved(bool isSaved)
        {
            EventService.Aggregator.GetEvent<SaveStatusChanged>().Publish(new SaveStatusChangedEventArgs
            {
                IsSaved = isSaved
            });
        }

        /// <summary>
        /// Each asynchronous service call reports through its matching Completed handler wired
        /// here. These subscriptions are made once per instance, and running this method again
        /// would make every handler run twice per reply.
        /// </summary>
        void RegisterServiceEvents()
        {
            serviceClient.GetSmartConnectCompleted += new EventHandler<GetSmartConnectCompletedEventArgs>(serviceClient_GetSmartConnectCompleted);
            serviceClient.GetSmartConnectHeadersCompleted += new EventHandler<GetSmartConnectHeadersCompletedEventArgs>(serviceClient_GetSmartConnectHeadersCompleted);
            serviceClient.GetFileCabinetHeadersCompleted += new EventHandler<GetFileCabinetHeadersCompletedEventArgs>(serviceClient_GetFileCabinetHeadersCompleted);
            serviceClient.GetSearchDialogHeadersCompleted += new EventHandler<GetSearchDialogHeadersCompletedEventArgs>(serviceClient_GetSearchDialogHeadersCompleted);
            serviceClient.GetStoreDialogHeadersCompleted += new EventHandler<GetStoreDialogHeadersCompletedEventArgs>(serviceClient_GetStoreDialogHeadersCompleted);
            serviceClient.GetInfoDialogHeadersCompleted += new EventHandler<GetInfoDialogHeadersCompletedEventArgs>(serviceClient_GetInfoDialogHeadersCompleted);
            serviceClient.GetFileCabinetsCompleted += new EventHandler<GetFileCabinetsCompletedEventArgs>(serviceClient_GetFileCabinetsCompleted);
            serviceClient.GetSearchDialogCompleted += new EventHandler<GetSearchDialogCompletedEventArgs>(serviceClient_GetSearchDialogCompleted);
            serviceClient.GetStoreDialogCompleted += new EventHandler<GetStoreDialogCompletedEventArgs>(serviceClient_GetStoreDialogCompleted);
            serviceClient.GetInfoDialogCompleted += new EventHandler<GetInfoDialogCompletedEventArgs>(serviceClient_GetInfoDialogCompleted);
            serviceClient.GetUserHeadersCompleted += new EventHandler<GetUserHeadersCompletedEventArgs>(serviceClient_GetUserHeadersCompleted);
            serviceClient.GetGeneralProfileHeadersCompleted += new EventHandler<GetGeneralProfileHeadersCompletedEventArgs>(serviceClient_GetGeneralProfileHeadersCompleted);
            serviceClient.GetRoleHeadersCompleted += new EventHandler<GetRoleHeadersCompletedEventArgs>(serviceClient_GetRoleHeadersCompleted);
            serviceClient.DeleteSmartConnectsCompleted += new EventHandler<AsyncCompletedEventArgs>(serviceClient_DeleteSmartConnectsCompleted);
            serviceClient.GetRelationshipsCompleted += new EventHandler<GetRelationshipsCompletedEventArgs>(serviceClient_GetRelationshipsCompleted);
            serviceClient.ReplaceRelationshipsCompleted += new EventHandler<AsyncCompletedEventArgs>(serviceClient_ReplaceRelationshipsCompleted);
            serviceClient.SaveSmartConnectCompleted += new EventHandler<AsyncCompletedEventArgs>(serviceClient_SaveSmartConnectCompleted);
            serviceClient.GetOCRHeadersCompleted += new EventHandler<GetOCRHeadersCompletedEventArgs>(serviceClient_GetOCRHeadersCompleted);
            serviceClient.HasRightCompleted += new EventHandler<HasRightCompletedEventArgs>(serviceClient_HasRightCompleted);
            serviceClient.LockSettingsCompleted += new EventHandler<LockSettingsCompletedEventArgs>(serviceClient_LockSettingsCompleted);
            serviceClient.ClearLockCompleted += new EventHandler<AsyncCompletedEventArgs>(serviceClient_ClearLockCompleted);
        }

        /// <summary>
        /// Connects the model to application-wide events: login completion, language changes and
        /// unlock responses.
        /// </summary>
        void RegisterEventPoolEvents()
        {
            EventService.Aggregator.GetEvent<LoginFinished>().Subscribe(OnLoginCompleted);
            EventService.Aggregator.GetEvent<LanguageStringsChanged>().Subscribe(OnLanguageChanged);
            EventService.Event<ResponseForUnlock>().Subscribe(OnResponseForUnlock);
        }
        #region EVENT HANDLERS

        /// <summary>
        /// Login operation was finished
        /// </summary>
        public void OnLoginCompleted(LoginFinishedEventArgs e)
        {
            // The tag is optional. When it is not a DoLoginEventArgs, no follow-up operation is
            // run.
            DoLoginEventArgs doLogin = e.Tag as DoLoginEventArgs;
            loginInfo = e.LoginInformation;
            // The rights checks are asynchronous, so their replies may arrive after
            // DoAfterLoginOperations has already started.
            UpdateRights(loginInfo);

            if (doLogin != null)
            {
                DoAfterLoginOperations(doLogin.Operation, e.LoginInformation, doLogin.Tag);
            }
        }

        private void UpdateRights(LoginInfo loginInfo)
        {
            // A null login means there is no session to check rights against, so both rights stay
            // as they are.
            if (loginInfo == null)
                return;

            // The same right is passed twice. The last argument is the user state in generated
            // async client methods, which lets the shared HasRightCompleted handler tell the two
            // replies apart.
            serviceClient.HasRightAsync(loginInfo.Session, DWFunctionalRights.ConfigureRalviVikDesktopEnterprise, DWFunctionalRights.ConfigureRalviVikDesktopEnterprise);
            serviceClient.HasRightAsync(loginInfo.Session, DWFunctionalRights.ConfigureRalviVikDesktop, DWFunctionalRights.ConfigureRalviVikDesktop);
        }

        public void OnLanguageChanged(LanguageStringsChangedEventArgs e)
        {
            // Replaces the wrapper reference. Strings already taken from the old wrapper are not
            // refreshed here.
            LangWrapper = e.LanguageWrapper;
        }

        public void OnResponseForUnlock(AskForUnlockEventArgs e)
        {
            // An empty guid names no configuration, so the unlock request is ignored.
            if (e.ConfigID != Guid.Empty)
            {
                UnLockConfiguration(e.ConfigID,true);
            }
        }
        #endregion EVENT HANDLERS

        #region CONFIGURATION EVENTS

        void DetachConfigurationEvents()
        {
            foreach (ZoneDef zoneDef in CurrentConfiguration.Body.ZoneDefs)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match. This must run against the same definitions that
                // AttachConfigurationEvents used.
                zoneDef.PropertyChanged -= new PropertyChangedEventHandler(itemZoneDef_PropertyChanged);
            }
            foreach (AnchorDef anchorDef in CurrentConfiguration.Body.AnchorDefs)
            {
                anchorDef.PropertyChanged -= new PropertyChangedEventHandler(anchorDef_PropertyChanged);
            }
        }
       

        void AttachConfigurationEvents()
        {
            // Only definitions present at this moment get handlers. Zone or anchor definitions
            // added to the collections later are not wired by this method.
            foreach (ZoneDef zoneDef in CurrentConfiguration.Body.ZoneDefs)
            {
                zoneDef.PropertyChanged += new PropertyChangedEventHandler(itemZoneDef_PropertyChanged);
            }

            foreach (AnchorDef anchorDef in CurrentConfiguration.Body.AnchorDefs)
            {
                anchorDef.PropertyChanged += new PropertyChangedEventHandler(anchorDef_PropertyChanged);
            }
        }

       
        #endregion CONFIGURATION EVENTS

        /// <summary>
        /// Produces the comparison string for change detection. A null configuration gives
        /// string.Empty, which matches the baseline stored for a null configuration.
        /// </summary>
        string GetSerializedConfiguration(SmartConnectConfiguration SmartConnectConfig)
        {
            if (SmartConnectConfig == null)
                return string.Empty;

            string text = "";
            var serializer = new DataContractSerializer(typeof(SmartConnectConfiguration));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, SmartConnectConfig);
                // GetBuffer returns the stream's whole internal buffer, which can be longer than
                // the data written. Decoding only stream.Length bytes keeps unused zero bytes out
                // of the string.
                text = System.Text.Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);
            }
            return text;
        }

        /// <summary>
        /// Serializes the relationships the same way so they can be compared with
        /// OriginalRelations. A null collection gives string.Empty.
        /// </summary>
        string GetSerializedRelations(ObservableCollection<Relationship> relations)
        {
            if (relations == null)
                return string.Empty;

            relations.OrderBy(r => r.SourceID).ToList();

            var text = "";
            var serializer = new DataContractSerializer(typeof(List<Relationship>));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, relations);
                // Decodes only the written length of the buffer, for the same reason as in
                // GetSerializedConfiguration.
                text = System.Text.Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);
            }
            return text;
        }

        /// <summary>
        /// Uses XmlSerializer instead of DataContractSerializer, so its output follows
        /// XmlSerializer mapping rules. It cannot be compared with the strings from
        /// GetSerializedConfiguration.
        /// </summary>
        string GetXMLSerializedConfiguration(SmartConnectConfiguration SmartConnectConfig)
        {
            string text = "";
            var serializer = new XmlSerializer(typeof(SmartConnectConfiguration));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, SmartConnectConfig);
                // Decodes only the bytes actually written to the stream.
                text = System.Text.Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);
            }
            return text;
        }

        #endregion PRIVATE METHODS
    }
}
