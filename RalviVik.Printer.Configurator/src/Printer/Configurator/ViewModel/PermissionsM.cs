/*
 * Backs an assignment control that grants users and roles the Admin or Execute right on one
 * configuration. The caller hands over users, roles and the stored relationships. Populate builds
 * two source categories and two target categories, adds an item for each user and role, and
 * pre-assigns each item from matching relationships. GetResult then turns whatever sits in the two
 * target categories back into Relationship objects for a given configuration ID, so Populate must
 * run first. ArePersmissionsChanged turns true on assign or unassign attempts and is reset after
 * loading, so the loaded state counts as unchanged.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    using RalviVik.Silverlight.Controls4;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.Relations;
    using RalviVik.WAFServices.DataContracts.UserManagement;
    using RalviVik.Silverlight.WAFClient;
    using RalviVik.Silverlight.Common;
    using System;
    using System.Collections.ObjectModel;

    public class PermissionsM : AssignmentControlVM
    {
        private const string CantUnassignCurrentUser = "DWPC_PermissionsPage_CantUnassignCurrentUser";
        private const string SOURCE_USERS_KEY = "AllUsers";
        private const string USER_ICON_URL = "/RalviVik.Printer.Configurator;component/Images/user_16.png";
        private const string SOURCE_ROLES_KEY = "AllRoles";
        private const string ROLE_ICON_URL = "/RalviVik.Printer.Configurator;component/Images/users_16.png";
        /// <summary>
        /// The target keys are also the allowed-target list of both source categories and the
        /// switch in GetResult: items under Admins become RelationRight.Admin, items under Usings
        /// become RelationRight.Execute.
        /// </summary>
        private const string TARGET_ADMIN_KEY = "Admins";

        private const string TARGET_USING_KEY = "Usings";

        /// <summary>
        /// Static readonly, so each text is localized once, when the type is first initialized, and
        /// reused by every instance.
        /// </summary>
        private static readonly string BTN_ASSIGN_ALL_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_AssignAll");

        private static readonly string BTN_ASSIGN_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_Assign");

        private static readonly string BTN_UNASSIGN_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_Unassign");

        private static readonly string BTN_UNASSIGN_ALL_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_UnassignAll");

        private static readonly string TOOLTIP_USER = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_ToolTipUser");

        private static readonly string TOOLTIP_ROLE = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_ToolTipRole");

        private static readonly string SOURCE_USERS_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_AllUsers");

        private static readonly string SOURCE_ROLES_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_AllRoles");

        private static readonly string TARGET_ADMINS_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_AdminRight");

        private static readonly string TARGET_USINGS_TEXT = App.Instance.Localization.GetLocalizedString("DWPC_PermissionsPage_UserRight");

        /// <summary>
        /// Written by CanAssign, CanUnassign and Populate and exposed through
        /// ArePersmissionsChanged; nothing else here reads it.
        /// </summary>
        private bool _ArePermissionsAreChanged;

        private ObservableCollection<RoleHeader> roles;
        
        public bool ArePersmissionsChanged
        {
            get { return _ArePermissionsAreChanged; }
            set
            {
                _ArePermissionsAreChanged = value;
            }
        }

        /// <summary>
        /// The collections are stored as given, not copied, so Populate and GetRelation read
        /// whatever the caller's collections hold at that time.
        /// </summary>
        public PermissionsM(ObservableCollection<UserHeader> users, ObservableCollection<RoleHeader> roles, ObservableCollection<Relationship> relationships)
        {
            Users = users;
            Roles = roles;
            Relationships = relationships;
            ArePersmissionsChanged = false;
        }

        public PermissionsM()
            : this(new ObservableCollection<UserHeader>(), new ObservableCollection<RoleHeader>(), new ObservableCollection<Relationship>())
        {
        }

        public ObservableCollection<UserHeader> Users { get; set; }

        public ObservableCollection<RoleHeader> Roles
        {
            get
            {
                return this.roles;
            }
            set
            {
                this.roles = value;
            }
        }

        public ObservableCollection<Relationship> Relationships { get; set; }

        /// <summary>
        /// Refuses to take the logged-in user out of Admins: if the item's context is a UserHeader
        /// whose Guid equals ConfigSettingsService.UserID, a message is shown and false is returned
        /// without touching the change flag. The same user can still leave Usings, and roles are
        /// never blocked.
        /// </summary>
        protected override bool CanUnassign(AssignmentTargetItemVM targetItem, AssignmentTargetCategoryVM targetCategory)
        {
            if (targetCategory.ID == TARGET_ADMIN_KEY && targetItem.Context is UserHeader && ((UserHeader)targetItem.Context).Guid == App.Instance.ConfigSettingsService.UserID)
            {
                DWMessageBox.Show(App.Instance.Localization.GetLocalizedString(CantUnassignCurrentUser));
                return false;
            }
            ArePersmissionsChanged = true;

            return true;
        }

        /// <summary>
        /// The change flag is set before the base decides, so it turns true even for an attempt
        /// that base.CanAssign refuses.
        /// </summary>
        protected override bool CanAssign(AssignmentSourceItemVM selectedSource, AssignmentTargetCategoryVM targetSide)
        {
            ArePersmissionsChanged = true;
            return base.CanAssign(selectedSource, targetSide);
        }

        /// <summary>
        /// Must run once after the collections are set and before GetResult, because it registers
        /// the categories that GetResult reads.
        /// </summary>
        public void Populate()
        {
            this.AssignAllTooltip = BTN_ASSIGN_ALL_TEXT;
            this.AssignTooltip = BTN_ASSIGN_TEXT;
            this.UnassignTooltip = BTN_UNASSIGN_TEXT;
            this.UnassignAllTooltip = BTN_UNASSIGN_ALL_TEXT;

            // Both users and roles may be dropped on either right.
            this.RegisterSourceCategory(SOURCE_USERS_TEXT, SOURCE_USERS_KEY, new System.Collections.Generic.List<string> { TARGET_USING_KEY, TARGET_ADMIN_KEY });
            this.RegisterSourceCategory(SOURCE_ROLES_TEXT, SOURCE_ROLES_KEY, new System.Collections.Generic.List<string> { TARGET_USING_KEY, TARGET_ADMIN_KEY });
            var usings = this.RegisterTargetCategory(TARGET_USINGS_TEXT, TARGET_USING_KEY);
            var administrators = this.RegisterTargetCategory(TARGET_ADMINS_TEXT, TARGET_ADMIN_KEY);

            foreach (UserHeader user in this.Users)
            {
                var sourceItem = this.RegisterSourceItem(user.Name, user, SOURCE_USERS_KEY);
                sourceItem.IconUrl = USER_ICON_URL;
                sourceItem.ToolTip = string.Format(TOOLTIP_USER, user.Name);
                // A stored Admin relation puts the user in Admins. Without one, the logged-in user
                // is still put in both Admins and Usings. For example, a current user with no
                // relations at all is loaded as admin and user.
                var admin = GetRelation(user.Guid, RelationRight.Admin);
                if (admin != null)
                {
                    this.Assign(sourceItem, TARGET_ADMIN_KEY);
                }
                else if (user.Guid == App.Instance.ConfigSettingsService.UserID)
                {
                    this.Assign(sourceItem, TARGET_ADMIN_KEY);
                    this.Assign(sourceItem, TARGET_USING_KEY);
                }

                // Checked independently of the admin branch, so a user with both an Admin and an
                // Execute relation ends up in both categories.
                var use = GetRelation(user.Guid, RelationRight.Execute);
                if (use != null)
                {
                    this.Assign(sourceItem, TARGET_USING_KEY);
                }
            }

            // Roles follow the same lookup but get no current-user default.
            foreach (RoleHeader role in this.Roles)
            {
                var sourceItem = this.RegisterSourceItem(role.Name, role, SOURCE_ROLES_KEY);
                sourceItem.IconUrl = ROLE_ICON_URL;
                sourceItem.ToolTip = string.Format(TOOLTIP_ROLE, role.Name);
                var admin = GetRelation(role.Guid, RelationRight.Admin);
                if (admin != null)
                {
                    this.Assign(sourceItem, TARGET_ADMIN_KEY);
                }

                var use = GetRelation(role.Guid, RelationRight.Execute);
                if (use != null)
                {
                    this.Assign(sourceItem, TARGET_USING_KEY);
                }
            }

            // Opens the control on the users list with the usage right selected.
            this.SelectedSourceID = SOURCE_USERS_KEY;
            this.SelectedTarget = usings;

            // Cleared last so that the pre-assignments above count as the unchanged, loaded state.
            ArePersmissionsChanged = false;
        }

        /// <summary>
        /// Builds new relationships from scratch rather than editing the stored ones. Each one
        /// points from configID to the item's Guid. For example, a user in both Admins and Usings
        /// yields two relationships, one Admin and one Execute.
        /// </summary>
        public ObservableCollection<Relationship> GetResult(Guid configID)
        {
            var relationships = new ObservableCollection<Relationship>();

            var admins = this.GetTargetCategory(TARGET_ADMIN_KEY);
            foreach (var assignedItem in admins.Items)
            {
                var rel = new Relationship();
                rel.Right = RelationRight.Admin;
                rel.SourceID = configID;
                rel.SourceType = RelationSettingsType.Configuration;
                // Every item context must derive from SettingsHeader, or this cast throws.
                rel.TargetID = ((SettingsHeader)assignedItem.Context).Guid;
                // A context that is neither UserHeader nor RoleHeader leaves TargetType at its
                // default value.
                if (assignedItem.Context is UserHeader)
                {
                    rel.TargetType = RelationSettingsType.User;
                }
                else if (assignedItem.Context is RoleHeader)
                {
                    rel.TargetType = RelationSettingsType.Role;
                }

                relationships.Add(rel);
            }

            var usings = this.GetTargetCategory(TARGET_USING_KEY);
            foreach (var assignedItem in usings.Items)
            {
                var rel = new Relationship();
                rel.Right = RelationRight.Execute;
                rel.SourceID = configID;
                rel.SourceType = RelationSettingsType.Configuration;
                rel.TargetID = ((SettingsHeader)assignedItem.Context).Guid;
                if (assignedItem.Context is UserHeader)
                {
                    rel.TargetType = RelationSettingsType.User;
                }
                else if (assignedItem.Context is RoleHeader)
                {
                    rel.TargetType = RelationSettingsType.Role;
                }
                relationships.Add(rel);
            }

            return relationships;
        }
        
        /// <summary>
        /// Linear scan that returns the first relationship matching target ID and right. SourceID
        /// is not compared, so any relationship in the list with that target and right counts.
        /// </summary>
        private Relationship GetRelation(Guid id, RelationRight right)
        {
            foreach (var relationship in this.Relationships)
            {
                if (relationship.TargetID == id && relationship.Right == right)
                {
                    return relationship;
                }
            }

            return null;
        }

        private bool ContainsRelation(Guid id, RelationRight right)
        {
            return GetRelation(id, right) != null;
        }
    }
}
