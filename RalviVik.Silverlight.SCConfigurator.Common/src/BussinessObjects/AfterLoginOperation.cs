/*
 * Names the step to resume once a login finishes, as one enum value, so a single field can record
 * which operation is pending.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    /// <summary>
    /// Operation to resume after a login completes; the numeric values are explicit, so existing
    /// members keep their numbers.
    /// </summary>
    public enum AfterLoginOperation
    {
        /// <summary>
        /// As the zero value, None is what a default-initialized field or variable of this type
        /// holds, so such a field reads as no pending operation.
        /// </summary>
        None = 0,
        GetSmartConnectHeaders = 1,
        GetSmartConnect = 2,
        GetFCHeaders = 3,
        GetFC = 4,
        GetDialogHeaders = 5,
        GetDialog = 6,
        GetDefaultConfiguration = 7,
        GetUserHeaders = 8,
        GetUser = 9,
        GetRoleHeaders = 10,
        GetRole = 11,
        GetRelationships = 12,
        GetGeneralProfile = 13,
        GetGeneralProfileHeaders = 14,
        GetOCRHeaders = 15,
        InitialLoading = 16,
        Save = 17,
        ReplaceRelationships = 18,
        Delete = 19,
        HasRights = 20,
        GoToStart = 21,
        Reenter = 22,
        LoadHeaders = 23,
        LoadSearchDialogHeaders = 24,
        LoadFileCabinet = 25,
        LoadFileCabinetHeaders = 26,
        DeleteSmartConnects = 27,
        LoadOCRHeaders = 28,
        LoadCurrentRights = 29,
        LoadSmartConnectHeader = 30,
        LoadSmartConnect = 31,
        LoadingFileCabinets = 32,
        LoadingUsers = 33,
        LoadingRelationships = 34,
        SavingRelations = 35,
        LoadingGeneralProfiles = 36,
        LoadingRoles = 37,
        /// <summary>
        /// Values run without gaps from 0 to 38; a new member takes 39, so no existing number is
        /// reused or shifted.
        /// </summary>
        NewAction = 38,
    }
}
