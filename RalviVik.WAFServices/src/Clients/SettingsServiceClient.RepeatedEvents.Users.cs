namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// Each event's add and remove must name the same member; if they differ, a handler taken
        /// off with -= stays attached and can no longer be detached.
        /// </summary>
        public event System.EventHandler<GetInfoDialogCompletedEventArgs> GetInfoDialogCompleted {
            add { this.cu += value; }
            remove { this.cu -= value; }
        }
        
        /// <summary>
        /// The single-item and list forms of each Get call are separate events with separate args
        /// types, so a handler on one is not attached to the other.
        /// </summary>
        public event System.EventHandler<GetInfoDialogsCompletedEventArgs> GetInfoDialogsCompleted {
            add { this.cv += value; }
            remove { this.cv -= value; }
        }
        
        public event System.EventHandler<GetTaskListHeadersCompletedEventArgs> GetTaskListHeadersCompleted {
            add { this.cw += value; }
            remove { this.cw -= value; }
        }
        
        public event System.EventHandler<GetTaskListCompletedEventArgs> GetTaskListCompleted {
            add { this.cx += value; }
            remove { this.cx -= value; }
        }
        
        public event System.EventHandler<GetTaskListsCompletedEventArgs> GetTaskListsCompleted {
            add { this.cy += value; }
            remove { this.cy -= value; }
        }
        
        /// <summary>
        /// Save, delete and other write calls complete with plain AsyncCompletedEventArgs, so a
        /// handler gets only Error, Cancelled and UserState and no result; check Error and
        /// Cancelled before treating the write as done.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveTaskListCompleted {
            add { this.cz += value; }
            remove { this.cz -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTaskListsCompleted {
            add { this.da += value; }
            remove { this.da -= value; }
        }
        
        /// <summary>
        /// A password change reports success only through Error being null; no result comes back to
        /// confirm the new value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted {
            add { this.db += value; }
            remove { this.db -= value; }
        }
        
        /// <summary>
        /// Typed completion args carry the returned data; handlers for Get events should test Error
        /// before reading it.
        /// </summary>
        public event System.EventHandler<GetPicturesCompletedEventArgs> GetPicturesCompleted {
            add { this.dc += value; }
            remove { this.dc -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPictureCompleted {
            add { this.dd += value; }
            remove { this.dd -= value; }
        }
        
        public event System.EventHandler<GetUserHeadersCompletedEventArgs> GetUserHeadersCompleted {
            add { this.de += value; }
            remove { this.de -= value; }
        }
        
        public event System.EventHandler<GetUsersCompletedEventArgs> GetUsersCompleted {
            add { this.df += value; }
            remove { this.df -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveUserCompleted {
            add { this.dg += value; }
            remove { this.dg -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUsersCompleted {
            add { this.dh += value; }
            remove { this.dh -= value; }
        }
        
        public event System.EventHandler<GetTrustedUserHeadersCompletedEventArgs> GetTrustedUserHeadersCompleted {
            add { this.di += value; }
            remove { this.di -= value; }
        }
        
        public event System.EventHandler<GetTrustedUsersCompletedEventArgs> GetTrustedUsersCompleted {
            add { this.dj += value; }
            remove { this.dj -= value; }
        }
        
        public event System.EventHandler<GetRoleHeadersCompletedEventArgs> GetRoleHeadersCompleted {
            add { this.dk += value; }
            remove { this.dk -= value; }
        }
        
        public event System.EventHandler<GetRolesCompletedEventArgs> GetRolesCompleted {
            add { this.dl += value; }
            remove { this.dl -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRoleCompleted {
            add { this.dm += value; }
            remove { this.dm -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRolesCompleted {
            add { this.dn += value; }
            remove { this.dn -= value; }
        }
        
        public event System.EventHandler<GetGeneralProfileHeadersCompletedEventArgs> GetGeneralProfileHeadersCompleted {
            add { this.dp += value; }
            remove { this.dp -= value; }
        }
        
        public event System.EventHandler<GetGeneralProfilesCompletedEventArgs> GetGeneralProfilesCompleted {
            add { this.dq += value; }
            remove { this.dq -= value; }
        }
    }
}
