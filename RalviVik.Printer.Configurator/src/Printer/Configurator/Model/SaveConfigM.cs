/*
 * Saves a printer configuration and then its user and role assignments as a chain of service
 * calls. Existing headers are fetched first to reject a name already used by another
 * configuration, then the configuration is saved, then the relationships from PCAssignmentModel
 * are written either in full or through the restricted call used without user-management rights.
 * Three flags track the header, save and relation steps; IsLoaded turns true once all three are
 * set or as soon as LastError holds an error, and each step calls OnLoad after updating them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.UserManagement;
using System.Linq;

namespace RalviVik.Printer.Configurator.Model
{
    public class SaveConfigM : BaseServiceModel<SaveConfigM>
    {
        public PrinterConfiguration Configuration { get; private set; }
        public bool Overwrite { get; private set; }
        public PermissionsM PCAssignmentModel { get; set; }
        public IEnumerable<PrinterConfigurationHeader> Configurations { get; private set; }
        public ConfigIdentifiers OldIdentifiers { get; set; }
        private bool saveConfigCallCompleted;
        private bool saveRelationsCallCompleted;
        private bool getHeadersCompleted;

        public SaveConfigM(PrinterConfiguration cfg, ConfigIdentifiers oldIds, PermissionsM pcAssignmentModel, bool overwrite, params Action<SaveConfigM>[] postCallbacks)
            : base(postCallbacks)
        {
            Configuration = cfg;
            OldIdentifiers = oldIds;
            PCAssignmentModel = pcAssignmentModel;
            Overwrite = overwrite;
        }

        public override void Execute()
        {
            base.Execute();

            // Reset on every run so a repeated save does not see the previous run's completion.
            saveConfigCallCompleted = saveRelationsCallCompleted = getHeadersCompleted = false;

            App.Instance.ConfigSettingsService.GetPrinterConfigurationHeaders(SourceType, OnGetConfigHeadersFinished);
        }

        private void OnGetConfigHeadersFinished(IEnumerable<PrinterConfigurationHeader> cfgs, System.Exception ex)
        {
            if (ex == null)
            {
                Configurations = cfgs;
                getHeadersCompleted = true;

                // Names compare with string.Equals, which is case-sensitive, so "Invoices" and
                // "invoices" are not duplicates; a header with the same Guid is this configuration
                // itself and is ignored.
                PrinterConfigurationHeader duplicateHeader = Configurations.Where(ch => ch.Name.Equals(Configuration.Header.Name) && ch.Guid != Configuration.Header.Guid).FirstOrDefault();
                if (duplicateHeader != null)
                {
                    // All flags are set so the load ends right after the duplicate-name error is
                    // reported, with nothing saved.
                    saveConfigCallCompleted = saveRelationsCallCompleted = getHeadersCompleted = true;
                    CheckError(new DuplicateConfigNameException(), "");
                    this.OnLoad();
                    return;
                }
                else
                {
                    // Overwrite is passed through here and later decides in SaveRelations whether
                    // the user-management right must be checked.
                    App.Instance.ConfigSettingsService.SavePrinterConfiguration(Configuration, Overwrite, OnSaveFinished);
                }

                return;
            }
            else if (ex is Jobs.Config.Exceptions.DWAccessDeniedException)
            {
                // An access-denied error records the error and finishes without a further dialog.
                LastError = ex;
                this.OnLoad();
                return;
            }
            else
            {
                // Any other header error is shown to the user, through the locator's dialog
                // service when one exists and a plain MessageBox otherwise, then stored in
                // LastError so IsLoaded ends the load.
                string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                string errorMessage = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetConfigHeaders");
                string details = ex.Message;
                string btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                if (this.Locator != null && this.Locator.DialogService != null)
                    this.Locator.DialogService.ShowError(title, errorMessage, details, btnOk, null);
                else
                    MessageBox.Show(errorMessage + "\n" + details, title, MessageBoxButton.OK);
                LastError = ex;
                this.OnLoad();
            }

        }

        private void OnSaveFinished(System.Exception ex)
        {
            // Marked before the error check so a failed save still counts as a finished step.
            saveConfigCallCompleted = true;

            if (ex == null)
            {
                // Relations are written only after the configuration itself was saved; a failed
                // save sets LastError instead, which ends the load without the relation step.
                SaveRelations();
                // Cleared as soon as the relation request is started, not when it completes.
                PCAssignmentModel.ArePersmissionsChanged = false;
            }
            else
            {
                LastError = ex;
            }

            OnLoad();
        }

        private void SaveRelations()
        {
            // With Overwrite the user-management right decides how relations are written; without
            // it relations are always replaced in full.
            if (Overwrite)
            {
                App.Instance.ConfigSettingsService.HasRight(OnGetUserManagmentRight, DWFunctionalRights.UserRights);
            }
            else
            {
                SaveRelations(true);
            }
        }

        private void OnGetUserManagmentRight(HasRightCompletedEventArgs e)
        {
            // If the right check fails, the relation step is marked done without writing anything.
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("Error retrieving user managment right.")))
            {
                var result = e.Result;
                SaveRelations(result);
            }
            else
            {
                saveRelationsCallCompleted = true;
                OnLoad();
            }
        }

        private void SaveRelations(bool userManagement)
        {
            // Relationships are built for this configuration's Guid from the current user and role
            // selection.
            ObservableCollection<WAFServices.DataContracts.Relations.Relationship> relationships = PCAssignmentModel.GetResult(Configuration.Header.Guid);
            if (userManagement)
            {
                App.Instance.ConfigSettingsService.ReplaceRelations(OnRelationships, Configuration.Header.Guid, RelationSettingsType.FileCabinet, relationships);
            }
            else
            {
                ObservableCollection<Relationship> userFCRelationship = new ObservableCollection<Relationship>();
                ObservableCollection<Relationship> rolesFCRelationship = new ObservableCollection<Relationship>();
                // Without the user-management right only user and role targets are kept;
                // relationships of any other target type are dropped.
                foreach (var relation in relationships)
                {
                    if (relation.TargetType == RelationSettingsType.User)
                    {
                        userFCRelationship.Add(relation);
                    }
                    else if (relation.TargetType == RelationSettingsType.Role)
                    {
                        rolesFCRelationship.Add(relation);
                    }
                }

                // The restricted call needs the advanced configuration user role; if the loaded
                // roles contain none, relations are not written and the step is simply marked
                // done.
                RoleHeader advancedUserRole = PCAssignmentModel.Roles.Where(r => r.Type == RoleTypes.AdvancedConfigUserHeader).FirstOrDefault();
                if (advancedUserRole != null)
                {
                    App.Instance.ConfigSettingsService.ReplaceRelationsNoUserManageRight(OnRelationships
                    , Configuration.Header.Guid
                    , RelationSettingsType.FileCabinet
                    , userFCRelationship
                    , App.Instance.ConfigSettingsService.UserID
                    , rolesFCRelationship
                    , advancedUserRole.Guid);
                }
                else
                {
                    saveRelationsCallCompleted = true;
                    OnLoad();
                }
            }
        }

        private void OnRelationships(System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Marked before the error check so the relation step completes whether or not the
            // request succeeded.
            saveRelationsCallCompleted = true;

            CheckError(e.Error, App.Instance.Localization.GetLocalizedString("Error saving user/role assignments."));

            this.OnLoad();
        }

        /// <summary>
        /// LastError short-circuits the flags, so any recorded error finishes the load even while
        /// other steps are still pending.
        /// </summary>
        protected override bool IsLoaded { get { return LastError != null || (saveConfigCallCompleted && saveRelationsCallCompleted && getHeadersCompleted); } }
        internal override SaveConfigM Self { get { return this; } }
    }
}
