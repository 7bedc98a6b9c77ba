namespace RalviVik.WAFServices.Clients {
    using System.ServiceModel;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// Each event here only forwards add and remove to a stored delegate, so raising it happens
        /// wherever that delegate is invoked, not in these accessors. Adding the same handler twice
        /// means it runs twice per completion. Removing it once drops only one of those copies.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPWorkflowCompleted {
            // Delegate combination builds a new invocation list, so a handler added while a
            // completion is being raised is not called for that completion.
            add { eo += value; }
            // Removing a handler that was never added leaves the list unchanged and does not
            // throw.
            remove { eo -= value; }
        }
        
        /// <summary>
        /// Events typed with plain AsyncCompletedEventArgs carry no result, only Error, Cancelled
        /// and UserState. Handlers should check Error before assuming the call succeeded.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPWorkflowsCompleted {
            add { ep += value; }
            remove { ep -= value; }
        }
        
        /// <summary>
        /// The typed completion arguments expose a result. Reading that result when Error is set
        /// throws, following the AsyncCompletedEventArgs pattern.
        /// </summary>
        public event System.EventHandler<GetMFPDevicesCompletedEventArgs> GetMFPDevicesCompleted {
            add { eq += value; }
            remove { eq -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPDeviceCompleted {
            add { er += value; }
            remove { er -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPDevicesCompleted {
            add { es += value; }
            remove { es -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPInstanceSettingCompleted {
            add { et += value; }
            remove { et -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPInstanceSettingsCompleted {
            add { eu += value; }
            remove { eu -= value; }
        }
        
        public event System.EventHandler<GetOCRHeadersCompletedEventArgs> GetOCRHeadersCompleted {
            add { ev += value; }
            remove { ev -= value; }
        }
        
        public event System.EventHandler<GetOCRTemplatesCompletedEventArgs> GetOCRTemplatesCompleted {
            add { ew += value; }
            remove { ew -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOCRTemplateCompleted {
            add { ex += value; }
            remove { ex -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOCRTemplatesCompleted {
            add { ey += value; }
            remove { ey -= value; }
        }
        
        /// <summary>
        /// Each right and licence check has its own completion event, so a handler attached here is
        /// not told about HasAdminRight or HasUsageRight calls.
        /// </summary>
        public event System.EventHandler<HasRightCompletedEventArgs> HasRightCompleted {
            add { ez += value; }
            remove { ez -= value; }
        }
        
        public event System.EventHandler<HasLicenseInstalledCompletedEventArgs> HasLicenseInstalledCompleted {
            add { fa += value; }
            remove { fa -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateLicenseCompleted {
            add { fb += value; }
            remove { fb -= value; }
        }
        
        public event System.EventHandler<GetLicensesCompletedEventArgs> GetLicensesCompleted {
            add { fc += value; }
            remove { fc -= value; }
        }
        
        public event System.EventHandler<HasAdminRightCompletedEventArgs> HasAdminRightCompleted {
            add { fd += value; }
            remove { fd -= value; }
        }
        
        public event System.EventHandler<HasUsageRightCompletedEventArgs> HasUsageRightCompleted {
            add { fe += value; }
            remove { fe -= value; }
        }
        
        public event System.EventHandler<LockSettingsCompletedEventArgs> LockSettingsCompleted {
            add { ff += value; }
            remove { ff -= value; }
        }
        
        /// <summary>
        /// ClearLock and ClearLocks complete through separate events. A listener for one never sees
        /// the other finish.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLockCompleted {
            add { fg += value; }
            remove { fg -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLocksCompleted {
            add { fh += value; }
            remove { fh -= value; }
        }
        
        public event System.EventHandler<IsOnlineInstallationCompletedEventArgs> IsOnlineInstallationCompleted {
            add { fi += value; }
            remove { fi -= value; }
        }
        
        public event System.EventHandler<ExistResourceRelationCompletedEventArgs> ExistResourceRelationCompleted {
            add { fj += value; }
            remove { fj -= value; }
        }
    }
}
