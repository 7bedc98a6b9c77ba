/*
 * Exposes the client's completion events for its asynchronous settings-service operations: MFP
 * workflows, devices and instance settings, OCR headers and templates, rights, licenses, settings
 * locks, online-installation checks and resource relations. Each event has explicit add and remove
 * accessors that only combine a handler into, or remove it from, a delegate field named after the
 * event in camel case, so subscribing changes nothing but that field. Events typed with plain
 * AsyncCompletedEventArgs give handlers only the error, cancellation and user-state data, while
 * the other events each use their own args type.
 */
namespace RalviVik.WAFServices.Clients {
    using System.ServiceModel;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// Adding the same handler twice puts it in saveMFPWorkflowCompleted's invocation list
        /// twice, so it runs twice whenever that delegate is invoked; each later -= removes one
        /// occurrence, the one added last.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPWorkflowCompleted {
            add { saveMFPWorkflowCompleted += value; }
            remove { saveMFPWorkflowCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPWorkflowsCompleted {
            add { deleteMFPWorkflowsCompleted += value; }
            remove { deleteMFPWorkflowsCompleted -= value; }
        }
        
        /// <summary>
        /// Unlike the save and delete events around it, this event hands subscribers a
        /// GetMFPDevicesCompletedEventArgs. Removing a handler that was never added leaves
        /// getMFPDevicesCompleted unchanged rather than failing.
        /// </summary>
        public event System.EventHandler<GetMFPDevicesCompletedEventArgs> GetMFPDevicesCompleted {
            add { getMFPDevicesCompleted += value; }
            remove { getMFPDevicesCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPDeviceCompleted {
            add { saveMFPDeviceCompleted += value; }
            remove { saveMFPDeviceCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPDevicesCompleted {
            add { deleteMFPDevicesCompleted += value; }
            remove { deleteMFPDevicesCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPInstanceSettingCompleted {
            add { saveMFPInstanceSettingCompleted += value; }
            remove { saveMFPInstanceSettingCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPInstanceSettingsCompleted {
            add { deleteMFPInstanceSettingsCompleted += value; }
            remove { deleteMFPInstanceSettingsCompleted -= value; }
        }
        
        /// <summary>
        /// The two OCR read events use their own args types, while saving and deleting OCR
        /// templates report through the plain completion args.
        /// </summary>
        public event System.EventHandler<GetOCRHeadersCompletedEventArgs> GetOCRHeadersCompleted {
            add { getOCRHeadersCompleted += value; }
            remove { getOCRHeadersCompleted -= value; }
        }
        
        public event System.EventHandler<GetOCRTemplatesCompletedEventArgs> GetOCRTemplatesCompleted {
            add { getOCRTemplatesCompleted += value; }
            remove { getOCRTemplatesCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOCRTemplateCompleted {
            add { saveOCRTemplateCompleted += value; }
            remove { saveOCRTemplateCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOCRTemplatesCompleted {
            add { deleteOCRTemplatesCompleted += value; }
            remove { deleteOCRTemplatesCompleted -= value; }
        }
        
        /// <summary>
        /// HasRight, HasAdminRight and HasUsageRight each write to a separate field, so a handler
        /// subscribed to one of these events is never placed in the lists of the other two.
        /// </summary>
        public event System.EventHandler<HasRightCompletedEventArgs> HasRightCompleted {
            add { hasRightCompleted += value; }
            remove { hasRightCompleted -= value; }
        }
        
        /// <summary>
        /// HasLicenseInstalled and GetLicenses carry their own args types, while
        /// UpdateLicenseCompleted in between uses the base args.
        /// </summary>
        public event System.EventHandler<HasLicenseInstalledCompletedEventArgs> HasLicenseInstalledCompleted {
            add { hasLicenseInstalledCompleted += value; }
            remove { hasLicenseInstalledCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateLicenseCompleted {
            add { updateLicenseCompleted += value; }
            remove { updateLicenseCompleted -= value; }
        }
        
        public event System.EventHandler<GetLicensesCompletedEventArgs> GetLicensesCompleted {
            add { getLicensesCompleted += value; }
            remove { getLicensesCompleted -= value; }
        }
        
        public event System.EventHandler<HasAdminRightCompletedEventArgs> HasAdminRightCompleted {
            add { hasAdminRightCompleted += value; }
            remove { hasAdminRightCompleted -= value; }
        }
        
        public event System.EventHandler<HasUsageRightCompletedEventArgs> HasUsageRightCompleted {
            add { hasUsageRightCompleted += value; }
            remove { hasUsageRightCompleted -= value; }
        }
        
        /// <summary>
        /// Acquiring a lock reports through LockSettingsCompletedEventArgs, whereas both clear
        /// events below use only the base completion args.
        /// </summary>
        public event System.EventHandler<LockSettingsCompletedEventArgs> LockSettingsCompleted {
            add { lockSettingsCompleted += value; }
            remove { lockSettingsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLockCompleted {
            add { clearLockCompleted += value; }
            remove { clearLockCompleted -= value; }
        }
        
        /// <summary>
        /// ClearLocksCompleted is backed by clearLocksCompleted, a different field from
        /// clearLockCompleted, so the single and plural clear events keep separate subscriber
        /// lists.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLocksCompleted {
            add { clearLocksCompleted += value; }
            remove { clearLocksCompleted -= value; }
        }
        
        public event System.EventHandler<IsOnlineInstallationCompletedEventArgs> IsOnlineInstallationCompleted {
            add { isOnlineInstallationCompleted += value; }
            remove { isOnlineInstallationCompleted -= value; }
        }
        
        /// <summary>
        /// Adding a null handler leaves existResourceRelationCompleted as it was, because delegate
        /// combination with null returns the other operand.
        /// </summary>
        public event System.EventHandler<ExistResourceRelationCompletedEventArgs> ExistResourceRelationCompleted {
            add { existResourceRelationCompleted += value; }
            remove { existResourceRelationCompleted -= value; }
        }
    }
}
