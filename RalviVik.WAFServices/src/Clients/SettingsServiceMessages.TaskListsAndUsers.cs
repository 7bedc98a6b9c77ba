namespace RalviVik.WAFServices.Clients
{
    using System.Diagnostics;
    using System.ServiceModel;

    using RalviVik.WAFServices.DataContracts;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.UserManagement;
    using RalviVik.WAFServices.DataContracts.SettingsService;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoDialog", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetInfoDialogRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public System.Guid guid;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags;
    
    public GetInfoDialogRequest()
    {
    }
    
    public GetInfoDialogRequest(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags)
    {
        this.session = session;
        this.guid = guid;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoDialogResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetInfoDialogResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog GetInfoDialogResult;
    
    public GetInfoDialogResponse()
    {
    }
    
    public GetInfoDialogResponse(RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog GetInfoDialogResult)
    {
        this.GetInfoDialogResult = GetInfoDialogResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoDialogs", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetInfoDialogsRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags;
    
    public GetInfoDialogsRequest()
    {
    }
    
    public GetInfoDialogsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags)
    {
        this.session = session;
        this.query = query;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoDialogsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetInfoDialogsResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog> GetInfoDialogsResult;
    
    public GetInfoDialogsResponse()
    {
    }
    
    public GetInfoDialogsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog> GetInfoDialogsResult)
    {
        this.GetInfoDialogsResult = GetInfoDialogsResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoDialogHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetInfoDialogHeadersResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogHeader> GetInfoDialogHeadersResult;
    
    public GetInfoDialogHeadersResponse()
    {
    }
    
    public GetInfoDialogHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogHeader> GetInfoDialogHeadersResult)
    {
        this.GetInfoDialogHeadersResult = GetInfoDialogHeadersResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskList", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public System.Guid guid;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags;
    
    public GetTaskListRequest()
    {
    }
    
    public GetTaskListRequest(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags)
    {
        this.session = session;
        this.guid = guid;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskListResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskList GetTaskListResult;
    
    public GetTaskListResponse()
    {
    }
    
    public GetTaskListResponse(RalviVik.WAFServices.DataContracts.FileCabinet.TaskList GetTaskListResult)
    {
        this.GetTaskListResult = GetTaskListResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskLists", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListsRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags;
    
    public GetTaskListsRequest()
    {
    }
    
    public GetTaskListsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags)
    {
        this.session = session;
        this.query = query;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskListsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListsResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskList> GetTaskListsResult;
    
    public GetTaskListsResponse()
    {
    }
    
    public GetTaskListsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskList> GetTaskListsResult)
    {
        this.GetTaskListsResult = GetTaskListsResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskListHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListHeadersRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query;
    
    public GetTaskListHeadersRequest()
    {
    }
    
    public GetTaskListHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query)
    {
        this.session = session;
        this.query = query;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetTaskListHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetTaskListHeadersResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskListHeader> GetTaskListHeadersResult;
    
    public GetTaskListHeadersResponse()
    {
    }
    
    public GetTaskListHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskListHeader> GetTaskListHeadersResult)
    {
        this.GetTaskListHeadersResult = GetTaskListHeadersResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SaveTaskList", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SaveTaskListRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskList settings;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
    
    public SaveTaskListRequest()
    {
    }
    
    public SaveTaskListRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskList settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags)
    {
        this.session = session;
        this.settings = settings;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SaveTaskListResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SaveTaskListResponse
{
    public SaveTaskListResponse()
    {
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTaskLists", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class DeleteTaskListsRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
    
    public DeleteTaskListsRequest()
    {
    }
    
    public DeleteTaskListsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags)
    {
        this.session = session;
        this.query = query;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTaskListsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class DeleteTaskListsResponse
{
    public DeleteTaskListsResponse()
    {
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeUserPassword", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ChangeUserPasswordRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public System.Guid userKey;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public string oldPassword;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=3)]
    public string newPassword;
    
    public ChangeUserPasswordRequest()
    {
    }
    
    public ChangeUserPasswordRequest(ClientServiceSession session, System.Guid userKey, string oldPassword, string newPassword)
    {
        this.session = session;
        this.userKey = userKey;
        this.oldPassword = oldPassword;
        this.newPassword = newPassword;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeUserPasswordResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ChangeUserPasswordResponse
{
    public ChangeUserPasswordResponse()
    {
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetPictures", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetPicturesRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query;
    
    public GetPicturesRequest()
    {
    }
    
    public GetPicturesRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
    {
        this.session = session;
        this.query = query;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetPicturesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetPicturesResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.Generic.Dictionary<System.Guid, byte[]> GetPicturesResult;
    
    public GetPicturesResponse()
    {
    }
    
    public GetPicturesResponse(System.Collections.Generic.Dictionary<System.Guid, byte[]> GetPicturesResult)
    {
        this.GetPicturesResult = GetPicturesResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SetPicture", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SetPictureRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public System.Guid userKey;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public byte[] picture;
    
    public SetPictureRequest()
    {
    }
    
    public SetPictureRequest(ClientServiceSession session, System.Guid userKey, byte[] picture)
    {
        this.session = session;
        this.userKey = userKey;
        this.picture = picture;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SetPictureResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SetPictureResponse
{
    public SetPictureResponse()
    {
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetUserHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetUserHeadersRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query;
    
    public GetUserHeadersRequest()
    {
    }
    
    public GetUserHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
    {
        this.session = session;
        this.query = query;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetUserHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetUserHeadersResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.UserHeader> GetUserHeadersResult;
    
    public GetUserHeadersResponse()
    {
    }
    
    public GetUserHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.UserHeader> GetUserHeadersResult)
    {
        this.GetUserHeadersResult = GetUserHeadersResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetUsers", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetUsersRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query;
    
    public GetUsersRequest()
    {
    }
    
    public GetUsersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
    {
        this.session = session;
        this.query = query;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetUsersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class GetUsersResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.DWUser> GetUsersResult;
    
    public GetUsersResponse()
    {
    }
    
    public GetUsersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.DWUser> GetUsersResult)
    {
        this.GetUsersResult = GetUsersResult;
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SaveUser", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SaveUserRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.UserManagement.DWUser settings;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
    
    public SaveUserRequest()
    {
    }
    
    public SaveUserRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.DWUser settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags)
    {
        this.session = session;
        this.settings = settings;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SaveUserResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class SaveUserResponse
{
    public SaveUserResponse()
    {
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteUsers", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class DeleteUsersRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
    public ClientServiceSession session;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
    public RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
    public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
    
    public DeleteUsersRequest()
    {
    }
    
    public DeleteUsersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags)
    {
        this.session = session;
        this.query = query;
        this.flags = flags;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteUsersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class DeleteUsersResponse
{
    public DeleteUsersResponse()
    {
    }
}
}
