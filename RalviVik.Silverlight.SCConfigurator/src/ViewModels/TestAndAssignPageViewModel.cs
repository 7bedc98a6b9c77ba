/*
 * Lets the user test or execute the current SmartConnect configuration and choose which users and
 * roles may administer it or use it. The constructor builds an assignment control with two source
 * categories (users, roles) and two target categories (admins, usages), then subscribes to
 * aggregator events. LoadInitialData requests any missing user or role headers and relationships.
 * Each "loaded" event refills a local cache, and PopulateInfo then rebuilds the assignments from
 * those caches. Every assignment edit rewrites Model.Relationships through GetRelationships. The
 * test and execute buttons only raise events for an outside listener, and a configuration change
 * clears all cached state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.ServiceModel;
using System.Windows.Browser;
using System.Xml.Serialization;
using System.Windows;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Silverlight.Controls4;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.Silverlight.Common;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using System.Windows.Controls.Primitives;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    /// <summary>
    /// View model for the TestAndAssignPage
    /// </summary>
    public class TestAndAssignPageViewModel : BaseViewModel
    {
        #region Fields
        // Assignment category keys
        private const string CATEGORY_USERS = "Users";
        /// <summary>
        /// These keys are used both to register the categories and to look them up again in
        /// GetRelationships, so a registered key and a lookup key must match exactly.
        /// </summary>
        private const string CATEGORY_ROLES = "Roles";
        private const string CATEGORY_ADMINS = "Admins";
        private const string CATEGORY_USAGES = "Usages";

        // Assignment Control
        private AssignmentSourceCategoryVM sourceUsers, sourceRoles;
        /// <summary>
        /// Set once in CreateAssignmentViewModel; PopulateInfo assigns into these fields, while
        /// GetRelationships declares locals with the same names that hide them.
        /// </summary>
        private AssignmentTargetCategoryVM targetUsages, targetAdmins;

        /// <summary>
        /// Local caches filled only by the loaded-event handlers (and, for relationships, by
        /// LoadInitialData); PopulateInfo reads all three, so it reflects whichever data has
        /// arrived so far.
        /// </summary>
        private BulkObservableCollection<UserHeader> Users;
        private BulkObservableCollection<RoleHeader> Roles;
        private BulkObservableCollection<Relationship> Relationships;

        /// <summary>
        /// Backing field for IsCopyToClipboardChecked, whose value is passed along when the test
        /// event is raised.
        /// </summary>
        private bool m_IsCopyToClipboardChecked = false;
        #endregion

        #region Commands

        /// <summary>
        /// Created without a can-execute predicate, so the test button is always enabled.
        /// </summary>
        public DelegateCommand<object> TestConfigurationClick { get; set; }
        
        /// <summary>
        /// Enabled only while OnCanExecuteConfiguration returns true; the UI re-queries that only
        /// when RaiseCanExecuteChanged is called, which happens in LoadInitialData and
        /// OnConfigurationChanged.
        /// </summary>
        public DelegateCommand<object> ExecuteConfigurationClick { get; set; }

        #endregion Commands

        #region Delegates
        
        /// <summary>
        /// copyToClipboard carries the state of the clipboard checkbox at the moment of the click.
        /// </summary>
        public delegate void StartTestConfigurationDelegate(object sender, bool copyToClipboard);

        public delegate void StartExecConfigurationDelegate(object sender);        

        public delegate void StartLoadingUsersAndRolesDelegate(object sender);

        #endregion

        #region Events

        /// <summary>
        /// The page only raises these events and does the work elsewhere; with no subscriber, a
        /// click does nothing.
        /// </summary>
        public event StartTestConfigurationDelegate StartTestConfiguration;

        public event StartExecConfigurationDelegate StartExecConfiguration;

        /// <summary>
        /// Raised from LoadInitialData; the headers are expected back through the UserHeadersLoaded
        /// and RoleHeadersLoaded aggregator events.
        /// </summary>
        public event StartLoadingUsersAndRolesDelegate StartLoadingUsersAndRoles;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="viewModel"></param>
        public TestAndAssignPageViewModel(AppViewModel viewModel)
            : base(viewModel)
        {
            // Stays false until PopulateInfo runs or an assignment is edited.
            NeedToGetInfo = false;
            Users = new BulkObservableCollection<UserHeader>();
            Roles = new BulkObservableCollection<RoleHeader>();
            Relationships = new BulkObservableCollection<Relationship>();

            TestConfigurationClick = new DelegateCommand<object>(OnTestConfigurationClicked);
            ExecuteConfigurationClick = new DelegateCommand<object>(OnExecuteConfigurationClicked, OnCanExecuteConfiguration);
            AttachEvents();

            // CreateAssignmentViewModel also sets the four category fields used by PopulateInfo
            // and ClearAssignemntCollections.
            AssignmentViewModel = CreateAssignmentViewModel();
            // Subscribing here keeps Model.Relationships in step with every change the user makes
            // in the assignment control.
            AssignmentViewModel.AssignmentsChanged += AssignmentViewModel_AssignmentsChanged;
        }
        #endregion
        #region Overriden methods
        /// <summary>
        /// React to "Page is loaded" event fired from LayoutServices
        /// </summary>
        public override void LoadInitialData()
        {
            // Both lists are requested when either is empty; for example, 10 cached users but 0
            // roles still raises the request. LoadedInitialData is set only in this branch.
            if (Model.UserHeaders.Count == 0 || Model.RoleHeaders.Count == 0)
            {
                if (StartLoadingUsersAndRoles != null)
                {
                    StartLoadingUsersAndRoles(this);
                }
                LoadedInitialData = true;
            }
            // Emptied first so that relationships from an earlier configuration are not kept; they
            // are then copied from the model at once, or they arrive later through
            // OnRelationshipsLoaded.
            Relationships.Clear();
            // Tough luck if someone is in the middle of SmartConnect creation... but then there is no rush here
            if (Model.RelationshipsLoaded)
            {
                // This path does not call CheckAndRearangeIDs, so the assignment panel is rebuilt
                // only when a later loaded event arrives.
                AssignmentViewModel.RelationshipsLoaded = true;
                Relationships.AddRange(Model.Relationships);                
            }
            else
            {
                Model.StartLoadingRelationships();
            }
            // Validity may have changed since the page was last shown, so the execute button state
            // is refreshed.
            ExecuteConfigurationClick.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Builds a new collection from the current contents of the two target categories: one
        /// Relationship per assigned item, with the Admin right for admins and the Trigger right
        /// for usages, and the current configuration's Guid as the source. A user placed in both
        /// targets yields two entries. Model.CurrentConfiguration must be non-null, and every
        /// item's Context must cast to SettingsHeader.
        /// </summary>
        public ObservableCollection<Relationship> GetRelationships()
        {
            var targetAdmins = AssignmentViewModel.GetTargetCategory(CATEGORY_ADMINS);
            var targetUsages = AssignmentViewModel.GetTargetCategory(CATEGORY_USAGES);

            Relationship relation;
            
            ObservableCollection<Relationship> relationships = new ObservableCollection<Relationship>();

            // TargetType is set only for UserHeader and RoleHeader contexts; any other header type
            // keeps the Relationship default.
            foreach(AssignmentTargetItemVM item in targetAdmins.Items)
            {
                relation = new Relationship();
                relation.Right = RelationRight.Admin;
                relation.SourceID = Model.CurrentConfiguration.Header.Guid;
                relation.SourceType = RelationSettingsType.Smartconnect;
                relation.TargetID = ((SettingsHeader)item.Context).Guid;

                if (item.Context is UserHeader)
                {
                    relation.TargetType = RelationSettingsType.User;
                }
                else if (item.Context is RoleHeader)
                {                    
                    relation.TargetType = RelationSettingsType.Role;
                }

                relationships.Add(relation);
            }

             // Same construction as the admin loop, but with the Trigger right for the usages
             // target.
             foreach(AssignmentTargetItemVM item in targetUsages.Items)
            {
                relation = new Relationship();
                relation.Right = RelationRight.Trigger;
                relation.SourceID = Model.CurrentConfiguration.Header.Guid;
                relation.SourceType = RelationSettingsType.Smartconnect;
                relation.TargetID = ((SettingsHeader)item.Context).Guid;

                if (item.Context is UserHeader)
                {
                    relation.TargetType = RelationSettingsType.User;
                }
                else if (item.Context is RoleHeader)
                {                    
                    relation.TargetType = RelationSettingsType.Role;
                }

                relationships.Add(relation);
            }            
            
            return relationships;
        }
        #endregion Overriden methods
        #region Command trigger events
        // Activate the command to test the SC when the "Test Smart Search" button is clicked
        private void OnTestConfigurationClicked(object obj)
        {
            if (StartTestConfiguration != null)
            {
                // Sends the checkbox state along, so the listener decides whether the query is
                // copied to the clipboard.
                StartTestConfiguration(this, IsCopyToClipboardChecked);
            }

        }

        /// <summary>
        /// Creates the view model of the assignment control
        /// </summary>
        /// <returns></returns>
        private SCAssignmentControlVM CreateAssignmentViewModel()
        {
            SCAssignmentControlVM assignmentControlVM = new SCAssignmentControlVM();

            // Tooltips are localized once, when the control is created; a later language change
            // does not update them.
            assignmentControlVM.AssignAllTooltip = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_ttAssignAllItems");
            assignmentControlVM.AssignTooltip = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_ttAssignSelectedItem");
            assignmentControlVM.UnassignTooltip = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_ttUnassignSelectedItem");
            assignmentControlVM.UnassignAllTooltip = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_ttUnassignAllItems");

            // Both source categories list Admins and Usages as allowed targets, so any user or
            // role can be placed in either target.
            sourceUsers = assignmentControlVM.RegisterSourceCategory(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtUsers"), CATEGORY_USERS, new List<string> { CATEGORY_ADMINS, CATEGORY_USAGES });
            sourceRoles = assignmentControlVM.RegisterSourceCategory(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtRoles"), CATEGORY_ROLES, new List<string> { CATEGORY_ADMINS, CATEGORY_USAGES });
                        
            
            // We register categories on the target side
            targetUsages = assignmentControlVM.RegisterTargetCategory(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtUsers"), CATEGORY_USAGES);
            targetAdmins = assignmentControlVM.RegisterTargetCategory(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtAdmins"), CATEGORY_ADMINS);

            return assignmentControlVM;  
        }

        /// <summary>
        /// Method that defines all event subscriptions
        /// </summary>
        private void AttachEvents()
        {
            // These five subscriptions drive every data refresh on this page; the handlers run
            // whenever the events are published.
            EventService.Aggregator.GetEvent<ConfigurationChanged>().Subscribe(OnConfigurationChanged);
            EventService.Aggregator.GetEvent<ShowMessageBox>().Subscribe(OnMessageBoxFired);            
            EventService.Aggregator.GetEvent<UserHeadersLoaded>().Subscribe(OnUserHeadersLoaded);
            EventService.Aggregator.GetEvent<RoleHeadersLoaded>().Subscribe(OnRoleHeadersLoaded);
            EventService.Aggregator.GetEvent<RelationshipsLoaded>().Subscribe(OnRelationshipsLoaded);
        }

        /// <summary>
        /// Event handler -- user headers loaded, update model
        /// </summary>
        /// <param name="e"></param>
        public void OnUserHeadersLoaded(UserHeadersLoadedEventArgs e)
        {
            // The flag is set before the data is copied, so the control counts users as loaded
            // even when the list is empty.
            AssignmentViewModel.UsersLoaded = true;
            Users.Clear();
            Users.AddRange(e.Headers);
            // All three loaded handlers end here, so the panel can be rebuilt up to three times as
            // data arrives, each time from whatever is cached at that point.
            CheckAndRearangeIDs();
        }

        /// <summary>
        /// In order to accomodate for editing
        /// </summary>
        private void CheckAndRearangeIDs()
        {
            // When the panel is disabled, only the caches are updated, and the assignment items
            // stay as they were.
            if (AssignmentViewModel.EnableAssignmentPanel)
            {
                PopulateInfo();
            }
        }

        private void PopulateInfo()
        {
            // Clearing the four categories first keeps repeated rebuilds from duplicating source
            // or target items.
            ClearAssignemntCollections();
            AssignmentSourceItemVM sourceItem;
            bool needToAssign, defaultAssignment;

            foreach (var user in Users)
            {
                sourceItem = AssignmentViewModel.RegisterSourceItem(user.Name, user, sourceUsers);
                sourceItem.IconUrl = "/RalviVik.Silverlight.SCConfigurator;component/Icons/user_16.png";

                // Marks the logged-in user by comparing the header Guid with the session's user
                // Guid.
                needToAssign = user.Guid == App.Instance.SCC.SettingsService.loginInfo.Session.UserGuid;
                defaultAssignment = false;

                // GetRelation returns the first relationship with a matching target and right, so
                // duplicate relations still lead to a single assignment.
                var admin = GetRelation(user.Guid, RelationRight.Admin);
                if (admin != null)
                {
                    AssignmentViewModel.Assign(sourceItem, targetAdmins);
                    if(needToAssign)
                    {
                        defaultAssignment = true;
                    }
                }

                var usage = GetRelation(user.Guid, RelationRight.Trigger);
                if (usage != null)
                {
                    AssignmentViewModel.Assign(sourceItem, targetUsages);
                    if (needToAssign)
                    {
                        defaultAssignment = true;
                    }
                }

                // The logged-in user, if not already related, becomes an admin by default. For a
                // new configuration with no relationships, the current user lands in Admins and
                // everyone else stays unassigned.
                if (needToAssign && !defaultAssignment)
                {
                    AssignmentViewModel.Assign(sourceItem, targetAdmins);
                }
            }

            AssignmentSourceItemVM sourceItemRole;
            // Roles are assigned only from existing relationships; roles get no default
            // assignment.
            foreach (var role in Roles)
            {
                sourceItemRole = AssignmentViewModel.RegisterSourceItem(role.Name, role, sourceRoles);
                sourceItemRole.IconUrl = "/RalviVik.Silverlight.SCConfigurator;component/Icons/role_16.png";

                var admin = GetRelation(role.Guid, RelationRight.Admin);

                if (admin != null)
                {
                    AssignmentViewModel.Assign(sourceItemRole, targetAdmins);
                }

                var usage = GetRelation(role.Guid, RelationRight.Trigger);

                if (usage != null)
                {
                    AssignmentViewModel.Assign(sourceItemRole, targetUsages);
                }
            }

            // Selection is reset to the Users source and the Usages target after every rebuild.
            AssignmentViewModel.SelectedSource = sourceUsers;
            AssignmentViewModel.SelectedTarget = targetUsages;
            NeedToGetInfo = true;
        }

        /// <summary>
        /// Utility metod to clear all assignment collectiosn
        /// </summary>
        private void ClearAssignemntCollections()
        {
            // Source categories are cleared through their own Clear, and target categories through
            // their Items collection.
            sourceUsers.Clear();
            sourceRoles.Clear();
            targetAdmins.Items.Clear();
            targetUsages.Items.Clear();
        }

        /// <summary>
        /// Linear scan that compares only the target Guid and the right, not SourceID; the
        /// collection holds whatever was last copied from the model or from the loaded event.
        /// </summary>
        private Relationship GetRelation(Guid id, RelationRight right)
        {
            foreach(var relation in Relationships)
            {
                if(relation.TargetID == id && relation.Right == right)
                {
                    return relation;
                }
            }
            return null;
        }

        /// <summary>
        /// Event handler -- role headers loaded, update model
        /// </summary>
        /// <param name="e"></param>
        public void OnRoleHeadersLoaded(RoleHeadersLoadedEventArgs e)
        {
            // Same pattern as OnUserHeadersLoaded: the flag is set, the cache is replaced, and the
            // panel is rebuilt if it is enabled.
            AssignmentViewModel.RolesLoaded = true;
            Roles.Clear();
            Roles.AddRange(e.Headers);
            CheckAndRearangeIDs();
        }

        /// <summary>
        /// Event handler -- relationships loaded, update model
        /// </summary>
        /// <param name="e"></param>
        public void OnRelationshipsLoaded(RelationshipsLoadedEventArgs e)
        {
            // Replaces the cached relationships in full, then rebuilds the panel from the new set.
            AssignmentViewModel.RelationshipsLoaded = true;
            Relationships.Clear();
            Relationships.AddRange(e.Relationships);
            CheckAndRearangeIDs();
        }


        private void OnExecuteConfigurationClicked(object obj)
        {
            // Call View Model for execute
            if(StartExecConfiguration != null)
            {
                // The page only announces the request; the execution itself is done by the
                // subscriber.
                StartExecConfiguration(this);
            }
        }

        private bool OnCanExecuteConfiguration(object obj)
        {
            // Requires a loaded configuration that the model reports as valid; otherwise the
            // execute button stays disabled.
            if (Model.CurrentConfiguration != null && (Model.IsCurrentConfigurationValid))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Handles MessageBox events
        /// </summary>
        /// <param name="messageBoxArgs">Information about the MessageBox action to perform</param>
        public void OnMessageBoxFired(ShowMessageBoxEventArgs messageBoxArgs)
        {
            var messageType = messageBoxArgs.MessageBoxType;

            // Only TestConfigurationResults is handled; every other message type is ignored here.
            switch (messageType)
            {
                case MessageType.TestConfigurationResults:
                    {                        
                        // Element names are filled into the result before the dialog shows it.
                        PrepareResults(messageBoxArgs.parameter as ExecutionResultType);
                        MessageBoxService.ShowTestConfigurationDialog((ExecutionResultType)messageBoxArgs.parameter, OnTestConfigurationDialogClosed);
                        break;
                    }
                
                default:
                    break;
            }
        }

        private void PrepareResults(ExecutionResultType erType)
        {
            // A null result, or a parameter of another type, is skipped at this step.
            if(erType == null)
            {
                return;
            }

            Model.PopulateElementNames(erType);
        }
        #region Event handlers
        /// <summary>
        /// Method that is invoked when a new configuration is loaded or created
        /// </summary>
        /// <param name="e">Arguments containing the name of the selected config. file (not path!)</param>
        public void OnConfigurationChanged(ConfigurationChangedEventArgs e)
        {
            // Clears the assignment items, resets the three loaded flags and empties the caches,
            // so nothing from the previous configuration is shown until new data arrives.
            ClearAssignemntCollections();
            AssignmentViewModel.UsersLoaded = AssignmentViewModel.RolesLoaded = AssignmentViewModel.RelationshipsLoaded = false;
            Users.Clear();
            Roles.Clear();
            Relationships.Clear();

            // Instruction texts, labels and button visibility all depend on the new configuration
            // type, so their bindings are notified.
            RaiseUIEvents();
            ExecuteConfigurationClick.RaiseCanExecuteChanged();
        }

        private void RaiseUIEvents()
        {
            // These strings must match the property names exactly for bindings to refresh.
            // IsCopyToClipboardChecked is not listed, so the checkbox keeps its state across
            // configurations.
            OnPropertyChanged("ConfigurationType");
            OnPropertyChanged("ExecuteButtonVisibility");
            OnPropertyChanged("MainInstructionText");
            OnPropertyChanged("SecondaryInstructionText");
            OnPropertyChanged("ExecuteButtonLabel");
            OnPropertyChanged("TestButtonLabel");                                       
        }

        /// <summary>
        /// Event handler for closing the TestConfigurationDialog
        /// </summary>
        /// <param name="sender">An instance of the MessageBox</param>
        /// <param name="e">Arguments of the button clicked event</param>
        public void OnTestConfigurationDialogClosed(object sender, MessageBoxButtonClickEventArgs e)
        {
            // Any button closes the dialog; nothing else is done with the result.
            e.Window.Close();
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Assignemnt view model -- used as DataContext of Assignment control
        /// </summary>
        public SCAssignmentControlVM AssignmentViewModel { get; set; }

        /// <summary>
        /// Switched to be true when we change the configurator -- opening a new SC or new SC, in order to
        /// notify subscribers that they need to get info
        /// </summary>
        public bool NeedToGetInfo { get; set; }

        /// <summary>
        /// Control the visibility of the ExecScButton
        /// </summary>
        public Visibility ExecuteButtonVisibility
        {
            // Visible only for SmartSearch configurations; collapsed when no configuration is
            // loaded or for any other type.
            get
            {
                // Used to diferentiate when it is a search smart connect provider
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Header.SmartConnectType == RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartSearch)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Flag representing whether the smartsearch query should be copied to clipboard or not
        /// </summary>
        public bool IsCopyToClipboardChecked
        {
            get
            {
                return m_IsCopyToClipboardChecked;
            }
            set
            {
                // Change notification is raised on every set, even when the value is unchanged.
                m_IsCopyToClipboardChecked = value;
                OnPropertyChanged("IsCopyToClipboardChecked");
            }
        }

        /// <summary>
        /// Type of configuration selected
        /// </summary>
        public string ConfigurationType
        {
            get
            {
                // Returns the localized type name, or the literal "configuration" when no
                // configuration is loaded or the type is not matched.
                if (Model.CurrentConfiguration != null)
                {
                    switch (Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtSmartSearchType");
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtSmartIndexType");                            
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartStore:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtSmartStoreType");                            
                    }
                }
                else
                {
                    return "configuration";
                }

                return "configuration";
            }
        }

        public string MainInstructionText
        {
            get
            {
                // SmartStore, unmatched types and a missing configuration all yield an empty
                // instruction.
                if (Model.CurrentConfiguration != null)
                {
                    switch (Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtTestSmartSearch_MI");
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtTestSmartIndex_MI");
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartStore:
                            return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }

                return String.Empty;
            }
        }

        public string SecondaryInstructionText
        {
            get
            {
                // Follows the same type rules as MainInstructionText, using the secondary ("_SI")
                // strings.
                if (Model.CurrentConfiguration != null)
                {
                    switch (Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtTestSmartSearch_SI");
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_txtTestSmartIndex_SI");
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartStore:
                            return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Defines the text of the Execute Smart Search button
        /// </summary>
        public string ExecuteButtonLabel
        {
            get
            {                
                // The label does not depend on the type, since the button is visible only for
                // SmartSearch.
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_btnExecuteSmartSearch");                
            }
        }

        /// <summary>
        /// Defines the text of the Test Smart Search button
        /// </summary>
        public string TestButtonLabel
        {
            get
            {
                // Empty for SmartStore or when no configuration is loaded, matching the
                // instruction texts.
                if (Model.CurrentConfiguration != null)
                {
                    switch (Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_btnTestSmartSearch");                            
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_btnTestSmartIndex");                            
                        case WAFServices.DataContracts.SmartConnect.SmartConnectType.SmartStore:
                            return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }

                return String.Empty;
            }
        }

        private void AssignmentViewModel_AssignmentsChanged(object sender, AssignmentItemVM item)
        {
            // Each edit replaces Model.Relationships with a freshly built collection from the
            // current targets, rather than patching the old one.
            this.Model.Relationships = GetRelationships();
            NeedToGetInfo = true;
        }
        #endregion
    }
}
