/*
 * Declares the WCF contract for reading, saving and deleting notification rules and notification
 * settings, with reads and deletes selected by a query and saves taking one object with SaveFlags.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RalviVik.Notification.Settings;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.Exceptions;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// The ServiceKnownType entries let the serializer carry action configurations, document change
    /// rules and subscriptions, including the email variants, as derived instances in data sent
    /// over this contract; a new derived type needs its own entry. No operation here declares a
    /// not-found fault.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.vendor.example/services/settings", Name = "notification")]
    [ServiceKnownType(typeof(Notification.Settings.ActionConfiguration))]
    [ServiceKnownType(typeof(Notification.Settings.DocumentChangeRule))]
    [ServiceKnownType(typeof(Notification.Settings.EmailActionConfiguration))]
    [ServiceKnownType(typeof(Notification.Settings.EmailSubscription))]
    [ServiceKnownType(typeof(Notification.Settings.Subscription))]
    public interface INotificationService
    {
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<Rule> GetRules(ClientServiceSession session, RuleQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveRule(ClientServiceSession session, Rule setting, SaveFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(LockException))]
        void DeleteRules(ClientServiceSession session, RuleQuery query, DeleteFlags flags);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<NotificationSetting> GetNotificationSettings(ClientServiceSession session, NotificationSettingQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveNotificationSetting(ClientServiceSession session, NotificationSetting setting, SaveFlags flags);

        /// <summary>
        /// Unlike DeleteRules, this delete declares no LockException, so a lock error here cannot
        /// reach clients as a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void DeleteNotificationSettings(ClientServiceSession session, NotificationSettingQuery query, DeleteFlags flags);
    }
}
