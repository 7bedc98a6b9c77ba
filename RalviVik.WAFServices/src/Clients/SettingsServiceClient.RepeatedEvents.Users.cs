/*
 * Exposes asynchronous completion events, each with explicit add and remove accessors that forward
 * every subscription to a private delegate field of matching lower-camel name. The accessors only
 * store and drop handlers, so when and on which thread a handler runs depends on whatever invokes
 * those fields. Events typed with AsyncCompletedEventArgs report only completion state, while the
 * rest use an argument type named after their own operation.
 */
namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// Each event has its own backing field, so a handler attached here never receives
        /// completions meant for any other event in this class.
        /// </summary>
        public event System.EventHandler<GetInfoDialogCompletedEventArgs> GetInfoDialogCompleted {
            // Delegate combination appends the handler, so adding the same handler twice makes it
            // run twice per raise, and adding null leaves the field unchanged.
            add { this.getInfoDialogCompleted += value; }
            // Removal takes out only the last matching occurrence; removing a handler never added
            // does nothing, and removing the only handler sets the field back to null.
            remove { this.getInfoDialogCompleted -= value; }
        }
        
        public event System.EventHandler<GetInfoDialogsCompletedEventArgs> GetInfoDialogsCompleted {
            add { this.getInfoDialogsCompleted += value; }
            remove { this.getInfoDialogsCompleted -= value; }
        }
        
        public event System.EventHandler<GetTaskListHeadersCompletedEventArgs> GetTaskListHeadersCompleted {
            add { this.getTaskListHeadersCompleted += value; }
            remove { this.getTaskListHeadersCompleted -= value; }
        }
        
        /// <summary>
        /// Because the accessors are explicit, code in the class cannot invoke GetTaskListCompleted
        /// by name and must invoke the getTaskListCompleted field instead, checking it for null
        /// first since it is null with no subscribers.
        /// </summary>
        public event System.EventHandler<GetTaskListCompletedEventArgs> GetTaskListCompleted {
            add { this.getTaskListCompleted += value; }
            remove { this.getTaskListCompleted -= value; }
        }
        
        public event System.EventHandler<GetTaskListsCompletedEventArgs> GetTaskListsCompleted {
            add { this.getTaskListsCompleted += value; }
            remove { this.getTaskListsCompleted -= value; }
        }
        
        /// <summary>
        /// AsyncCompletedEventArgs carries no result value, so handlers of this event and the other
        /// save, delete, password and set events can read only Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveTaskListCompleted {
            add { this.saveTaskListCompleted += value; }
            remove { this.saveTaskListCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTaskListsCompleted {
            add { this.deleteTaskListsCompleted += value; }
            remove { this.deleteTaskListsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted {
            add { this.changeUserPasswordCompleted += value; }
            remove { this.changeUserPasswordCompleted -= value; }
        }
        
        /// <summary>
        /// GetPicturesCompleted and SetPictureCompleted are independent events, so a caller that
        /// needs both outcomes must subscribe to each.
        /// </summary>
        public event System.EventHandler<GetPicturesCompletedEventArgs> GetPicturesCompleted {
            add { this.getPicturesCompleted += value; }
            remove { this.getPicturesCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPictureCompleted {
            add { this.setPictureCompleted += value; }
            remove { this.setPictureCompleted -= value; }
        }
        
        public event System.EventHandler<GetUserHeadersCompletedEventArgs> GetUserHeadersCompleted {
            add { this.getUserHeadersCompleted += value; }
            remove { this.getUserHeadersCompleted -= value; }
        }
        
        public event System.EventHandler<GetUsersCompletedEventArgs> GetUsersCompleted {
            add { this.getUsersCompleted += value; }
            remove { this.getUsersCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveUserCompleted {
            add { this.saveUserCompleted += value; }
            remove { this.saveUserCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUsersCompleted {
            add { this.deleteUsersCompleted += value; }
            remove { this.deleteUsersCompleted -= value; }
        }
        
        /// <summary>
        /// Unsubscribing with a new delegate instance that wraps the same method on the same target
        /// still removes the handler, since delegate equality compares target and method rather
        /// than identity.
        /// </summary>
        public event System.EventHandler<GetTrustedUserHeadersCompletedEventArgs> GetTrustedUserHeadersCompleted {
            add { this.getTrustedUserHeadersCompleted += value; }
            remove { this.getTrustedUserHeadersCompleted -= value; }
        }
        
        public event System.EventHandler<GetTrustedUsersCompletedEventArgs> GetTrustedUsersCompleted {
            add { this.getTrustedUsersCompleted += value; }
            remove { this.getTrustedUsersCompleted -= value; }
        }
        
        public event System.EventHandler<GetRoleHeadersCompletedEventArgs> GetRoleHeadersCompleted {
            add { this.getRoleHeadersCompleted += value; }
            remove { this.getRoleHeadersCompleted -= value; }
        }
        
        public event System.EventHandler<GetRolesCompletedEventArgs> GetRolesCompleted {
            add { this.getRolesCompleted += value; }
            remove { this.getRolesCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRoleCompleted {
            add { this.saveRoleCompleted += value; }
            remove { this.saveRoleCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRolesCompleted {
            add { this.deleteRolesCompleted += value; }
            remove { this.deleteRolesCompleted -= value; }
        }
        
        /// <summary>
        /// Header and full-list requests complete through separate events, as with users, roles and
        /// task lists, so a handler on one pair member never fires for the other.
        /// </summary>
        public event System.EventHandler<GetGeneralProfileHeadersCompletedEventArgs> GetGeneralProfileHeadersCompleted {
            add { this.getGeneralProfileHeadersCompleted += value; }
            remove { this.getGeneralProfileHeadersCompleted -= value; }
        }
        
        /// <summary>
        /// A handler left subscribed is kept reachable through the backing field for as long as the
        /// client object lives, so long-lived clients should have it removed when no longer needed.
        /// </summary>
        public event System.EventHandler<GetGeneralProfilesCompletedEventArgs> GetGeneralProfilesCompleted {
            add { this.getGeneralProfilesCompleted += value; }
            remove { this.getGeneralProfilesCompleted -= value; }
        }
    }
}
