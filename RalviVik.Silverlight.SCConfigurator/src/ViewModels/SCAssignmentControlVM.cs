/*
 * Adapts the generic assignment control to users, roles and relationships, keeping the logged-in
 * user from being taken out of the "Admins" category. The panel is enabled only after all three
 * load flags are true, and each assign or unassign raises AssignmentsChanged after the base has
 * done its work.
 */
using System;

using RalviVik.Silverlight.Controls4;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Linq.Expressions;
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
	public class SCAssignmentControlVM : AssignmentControlVM {

        #region Events
		public delegate void AssignmentsChangedDelegate(object sender, AssignmentItemVM item);
		public event AssignmentsChangedDelegate AssignmentsChanged;
		#endregion

        #region Properties
        bool usersLoaded;
		/// <summary>
		/// Each flag setter raises a change for EnableAssignmentPanel rather than for the flag, so
		/// a binding on the panel state is refreshed after every load step.
		/// </summary>
		public bool UsersLoaded
		{
			get { return usersLoaded; }
			set
			{
				usersLoaded = value;
				OnPropertyChanged("EnableAssignmentPanel");
			}
		}

		bool rolesLoaded;
		public bool RolesLoaded
		{
			get { return rolesLoaded; }
			set {
				rolesLoaded = value;
				OnPropertyChanged("EnableAssignmentPanel");
			}
		}

		bool relationshipsLoaded;
		public bool RelationshipsLoaded
		{
			get { return relationshipsLoaded; }
			set {
				relationshipsLoaded = value;
				OnPropertyChanged("EnableAssignmentPanel");
			}
		}

		public bool EnableAssignmentPanel
		{
			get
			{
				return UsersLoaded && RolesLoaded && RelationshipsLoaded;
			}
		}
		#endregion

        #region Constructors
        public SCAssignmentControlVM()
		{
			UsersLoaded = RelationshipsLoaded = RolesLoaded = false;
			DescriptionSourceText = DescriptionTargetText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TestAndAssignPage_SearchText");
		}

		/// <summary>
		/// Returns false and shows an error dialog only when the target is a user header in the
		/// "Admins" category whose Guid matches the current session user; every other case may be
		/// unassigned.
		/// </summary>
		protected override bool CanUnassign(AssignmentTargetItemVM targetItem, AssignmentTargetCategoryVM targetCategory)
		{
			if (targetCategory.ID == "Admins" && targetItem.Context is UserHeader)
			{
				UserHeader user = targetItem.Context as UserHeader;
				if (user.Guid == App.Instance.SCC.SettingsService.loginInfo.Session.UserGuid)
				{
					ErrorDialogArgs args = new ErrorDialogArgs();
					args.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_CannotUnassignCurrentUser");
					args.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleError");
					MessageBoxService.ErrorDialog(args);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The created item's context is cast to SettingsHeader, so it must be one or the cast
		/// throws. When it is the session user and the category is "Admins", the new item is
		/// disabled. Listeners get the source item, after the base has assigned it.
		/// </summary>
		public override AssignmentTargetItemVM Assign(AssignmentSourceItemVM sourceItem, AssignmentTargetCategoryVM targetCategory)
		{
			AssignmentTargetItemVM created = base.Assign(sourceItem, targetCategory);
			if (((SettingsHeader)created.Context).Guid == App.Instance.SCC.SettingsService.loginInfo.Session.UserGuid && targetCategory.ID == "Admins")
				created.IsEnabled = false;
			if (AssignmentsChanged != null)
				AssignmentsChanged(this, sourceItem);
			return created;
		}

		/// <summary>
		/// The event fires after the base has removed the item, and passes the target item.
		/// </summary>
		public override void Unassign(AssignmentTargetItemVM targetItem, AssignmentTargetCategoryVM targetCat)
		{
			base.Unassign(targetItem, targetCat);
			if (AssignmentsChanged != null)
				AssignmentsChanged(this, targetItem);
		}

		protected override AssignmentTargetItemVM CreateTargetItem(AssignmentSourceItemVM sourceItem) {
			AssignmentTargetItemVM targetItem = new AssignmentTargetItemVM(sourceItem);
			return targetItem;
		}
		#endregion
	}
}
