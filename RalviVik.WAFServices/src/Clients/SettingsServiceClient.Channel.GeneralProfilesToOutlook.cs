/*
 * Implements the asynchronous Begin/End pairs of the settings service contract on a channel object
 * nested in the client, so that each call goes through the base channel's general invoke methods.
 * Each Begin method here wraps its single request in a one-element argument array. It passes that
 * array to BeginInvoke along with the operation name as a string, the caller's callback and the
 * caller's state, and returns the resulting IAsyncResult unchanged. Each End method passes that
 * IAsyncResult back to EndInvoke under the same operation name, with an empty argument array, and
 * casts the reply to the matching response type. A caller starts with a Begin method and finishes
 * with the End method of the same pair, handing it the result that Begin returned. The channel
 * keeps no state of its own between the two calls.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        private partial class SettingsServiceClientChannel : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.ChannelBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
            
            /// <summary>
            /// Starts the GetGeneralProfileHeaders call and returns without waiting for the reply.
            /// The IAsyncResult it returns is the handle that EndGetGeneralProfileHeaders needs,
            /// and callback, when not null, is run by the base channel once the call completes.
            /// </summary>
            public System.IAsyncResult BeginGetGeneralProfileHeaders(RalviVik.WAFServices.Clients.GetGeneralProfileHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                // The array length has to equal the operation's parameter count, which is one
                // request object, because the base channel maps array positions to operation
                // parameters in order.
                object[] _args = new object[1];
                // For a request r the array becomes {r}, so the base channel sees one argument at
                // index 0.
                _args[0] = request;
                // The string must match the contract operation name exactly, without the Begin
                // prefix. Being a plain string, a misspelling is not caught at compile time and
                // only shows up when the call runs. asyncState is not read here and comes back
                // through the AsyncState property of the returned result.
                System.IAsyncResult _result = base.BeginInvoke("GetGeneralProfileHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetGeneralProfileHeaders call started by the Begin method above. If the
            /// call has not finished yet, this waits for it, and a fault or communication error
            /// from the call is raised from this method.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetGeneralProfileHeadersResponse EndGetGeneralProfileHeaders(System.IAsyncResult result) {
                // The empty array means no out or ref values are expected back from this
                // operation. EndInvoke would otherwise fill the array's slots with them.
                object[] _args = new object[0];
                // The name must be the same string the Begin call used. The cast assumes the reply
                // is a GetGeneralProfileHeadersResponse, and any other object type throws
                // InvalidCastException, while a null reply passes the cast and is returned as
                // null.
                RalviVik.WAFServices.Clients.GetGeneralProfileHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetGeneralProfileHeadersResponse)(base.EndInvoke("GetGeneralProfileHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetGeneralProfiles with the same one-argument packing as the headers call
            /// above. The request reference is placed in the array, not copied by this code.
            /// </summary>
            public System.IAsyncResult BeginGetGeneralProfiles(RalviVik.WAFServices.Clients.GetGeneralProfilesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // The callback and state are forwarded untouched, so completion notification
                // depends entirely on the base channel.
                System.IAsyncResult _result = base.BeginInvoke("GetGeneralProfiles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Waits for, if needed, and returns the GetGeneralProfilesResponse for a result
            /// obtained from BeginGetGeneralProfiles. Passing a result that came from a different
            /// Begin method pairs the wrong call with this name.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetGeneralProfilesResponse EndGetGeneralProfiles(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The explicit cast is what turns the untyped object from EndInvoke into the typed
                // response this method promises.
                RalviVik.WAFServices.Clients.GetGeneralProfilesResponse _result = ((RalviVik.WAFServices.Clients.GetGeneralProfilesResponse)(base.EndInvoke("GetGeneralProfiles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetGroupHeaders. The operation string is the only thing that distinguishes
            /// this call from its neighbours, since the packing steps are identical.
            /// </summary>
            public System.IAsyncResult BeginGetGroupHeaders(RalviVik.WAFServices.Clients.GetGroupHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // Returning the base result directly keeps the caller's callback and state
                // attached to it.
                System.IAsyncResult _result = base.BeginInvoke("GetGroupHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetGroupHeaders. It should be called once per Begin call with that call's
            /// result, and the response or error surfaces here.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetGroupHeadersResponse EndGetGroupHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetGroupHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetGroupHeadersResponse)(base.EndInvoke("GetGroupHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetGroups with the request as the sole argument at index 0.
            /// </summary>
            public System.IAsyncResult BeginGetGroups(RalviVik.WAFServices.Clients.GetGroupsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // Renaming the operation in the contract without changing this string breaks the
                // call at run time, not at build time.
                System.IAsyncResult _result = base.BeginInvoke("GetGroups", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetGroupsResponse for the finished call. An exception thrown by
            /// EndInvoke propagates before the cast runs.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetGroupsResponse EndGetGroups(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetGroupsResponse _result = ((RalviVik.WAFServices.Clients.GetGroupsResponse)(base.EndInvoke("GetGroups", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveGroup. Like every Begin method here, it returns as soon as the base
            /// channel has accepted the call.
            /// </summary>
            public System.IAsyncResult BeginSaveGroup(RalviVik.WAFServices.Clients.SaveGroupRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // The state object passed here is what the caller can read back from the result
                // inside its callback.
                System.IAsyncResult _result = base.BeginInvoke("SaveGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SaveGroup and returns its response. Any failure of the save is reported
            /// only when this method is called.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveGroupResponse EndSaveGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveGroupResponse _result = ((RalviVik.WAFServices.Clients.SaveGroupResponse)(base.EndInvoke("SaveGroup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteGroups with a single request object in the argument array.
            /// </summary>
            public System.IAsyncResult BeginDeleteGroups(RalviVik.WAFServices.Clients.DeleteGroupsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteGroups", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes DeleteGroups. Its empty argument array matches an operation that returns
            /// everything in the response object.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteGroupsResponse EndDeleteGroups(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The name here and in BeginDeleteGroups must stay identical for the base channel
                // to resolve the same operation.
                RalviVik.WAFServices.Clients.DeleteGroupsResponse _result = ((RalviVik.WAFServices.Clients.DeleteGroupsResponse)(base.EndInvoke("DeleteGroups", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ExistRelationship. Its answer is only available from the response that
            /// EndExistRelationship returns.
            /// </summary>
            public System.IAsyncResult BeginExistRelationship(RalviVik.WAFServices.Clients.ExistRelationshipRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // The operation name string and the argument array together are all the base
                // channel receives about this call.
                System.IAsyncResult _result = base.BeginInvoke("ExistRelationship", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the ExistRelationshipResponse, waiting first if the call is still running.
            /// </summary>
            public RalviVik.WAFServices.Clients.ExistRelationshipResponse EndExistRelationship(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ExistRelationshipResponse _result = ((RalviVik.WAFServices.Clients.ExistRelationshipResponse)(base.EndInvoke("ExistRelationship", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts AddRelationships, handing the request over as the operation's only parameter.
            /// </summary>
            public System.IAsyncResult BeginAddRelationships(RalviVik.WAFServices.Clients.AddRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AddRelationships", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes AddRelationships. The cast to AddRelationshipsResponse fails only if the
            /// reply is of another type.
            /// </summary>
            public RalviVik.WAFServices.Clients.AddRelationshipsResponse EndAddRelationships(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.AddRelationshipsResponse _result = ((RalviVik.WAFServices.Clients.AddRelationshipsResponse)(base.EndInvoke("AddRelationships", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts RemoveRelationships. Argument order matters to the base channel, and with one
            /// argument there is only index 0.
            /// </summary>
            public System.IAsyncResult BeginRemoveRelationships(RalviVik.WAFServices.Clients.RemoveRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RemoveRelationships", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends RemoveRelationships and returns the typed response, or throws whatever error
            /// the call ended with.
            /// </summary>
            public RalviVik.WAFServices.Clients.RemoveRelationshipsResponse EndRemoveRelationships(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.RemoveRelationshipsResponse _result = ((RalviVik.WAFServices.Clients.RemoveRelationshipsResponse)(base.EndInvoke("RemoveRelationships", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetRelationships and returns the handle for EndGetRelationships.
            /// </summary>
            public System.IAsyncResult BeginGetRelationships(RalviVik.WAFServices.Clients.GetRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // Both the callback and the state may be passed as null, and the result can then
                // be ended without a callback.
                System.IAsyncResult _result = base.BeginInvoke("GetRelationships", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetRelationshipsResponse for a completed or still-pending
            /// GetRelationships call.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetRelationshipsResponse EndGetRelationships(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetRelationshipsResponse _result = ((RalviVik.WAFServices.Clients.GetRelationshipsResponse)(base.EndInvoke("GetRelationships", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ReplaceRelationships with its request in a one-slot array.
            /// </summary>
            public System.IAsyncResult BeginReplaceRelationships(RalviVik.WAFServices.Clients.ReplaceRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ReplaceRelationships", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ReplaceRelationships. A result from another operation's Begin must not be
            /// passed here, since the name given to EndInvoke would not match it.
            /// </summary>
            public RalviVik.WAFServices.Clients.ReplaceRelationshipsResponse EndReplaceRelationships(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ReplaceRelationshipsResponse _result = ((RalviVik.WAFServices.Clients.ReplaceRelationshipsResponse)(base.EndInvoke("ReplaceRelationships", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetWebBasketLocations. The method name and the operation string differ only
            /// by the Begin prefix, the same pattern used throughout the file.
            /// </summary>
            public System.IAsyncResult BeginGetWebBasketLocations(RalviVik.WAFServices.Clients.GetWebBasketLocationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebBasketLocations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetWebBasketLocationsResponse once the call completes.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebBasketLocationsResponse EndGetWebBasketLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebBasketLocationsResponse _result = ((RalviVik.WAFServices.Clients.GetWebBasketLocationsResponse)(base.EndInvoke("GetWebBasketLocations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveBasketLocation, sending the request object as the operation's single
            /// argument.
            /// </summary>
            public System.IAsyncResult BeginSaveBasketLocation(RalviVik.WAFServices.Clients.SaveBasketLocationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveBasketLocation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SaveBasketLocation. The reply is cast to SaveBasketLocationResponse before
            /// being returned.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveBasketLocationResponse EndSaveBasketLocation(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveBasketLocationResponse _result = ((RalviVik.WAFServices.Clients.SaveBasketLocationResponse)(base.EndInvoke("SaveBasketLocation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteBasketLocations and returns without waiting.
            /// </summary>
            public System.IAsyncResult BeginDeleteBasketLocations(RalviVik.WAFServices.Clients.DeleteBasketLocationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteBasketLocations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends DeleteBasketLocations. Errors from the delete appear here as exceptions rather
            /// than as values in the response.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteBasketLocationsResponse EndDeleteBasketLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteBasketLocationsResponse _result = ((RalviVik.WAFServices.Clients.DeleteBasketLocationsResponse)(base.EndInvoke("DeleteBasketLocations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetWebBaskets with the standard one-element argument array.
            /// </summary>
            public System.IAsyncResult BeginGetWebBaskets(RalviVik.WAFServices.Clients.GetWebBasketsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebBaskets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetWebBasketsResponse, waiting for completion when called before the
            /// callback has fired.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebBasketsResponse EndGetWebBaskets(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebBasketsResponse _result = ((RalviVik.WAFServices.Clients.GetWebBasketsResponse)(base.EndInvoke("GetWebBaskets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveWebBasket. The request is passed by reference into the array, so changing
            /// it before the call is sent could affect what is sent.
            /// </summary>
            public System.IAsyncResult BeginSaveWebBasket(RalviVik.WAFServices.Clients.SaveWebBasketRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveWebBasket", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SaveWebBasket and returns its typed response.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveWebBasketResponse EndSaveWebBasket(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveWebBasketResponse _result = ((RalviVik.WAFServices.Clients.SaveWebBasketResponse)(base.EndInvoke("SaveWebBasket", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteWebBaskets with its request at index 0.
            /// </summary>
            public System.IAsyncResult BeginDeleteWebBaskets(RalviVik.WAFServices.Clients.DeleteWebBasketsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteWebBaskets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteWebBaskets. The operation string must match the one in
            /// BeginDeleteWebBaskets.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteWebBasketsResponse EndDeleteWebBaskets(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteWebBasketsResponse _result = ((RalviVik.WAFServices.Clients.DeleteWebBasketsResponse)(base.EndInvoke("DeleteWebBaskets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetRules and returns the IAsyncResult that EndGetRules expects.
            /// </summary>
            public System.IAsyncResult BeginGetRules(RalviVik.WAFServices.Clients.GetRulesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetRules", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetRulesResponse. If the call failed, nothing is returned and the
            /// exception from EndInvoke propagates instead.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetRulesResponse EndGetRules(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetRulesResponse _result = ((RalviVik.WAFServices.Clients.GetRulesResponse)(base.EndInvoke("GetRules", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveRule, passing the caller's callback through so it fires when the reply is
            /// ready.
            /// </summary>
            public System.IAsyncResult BeginSaveRule(RalviVik.WAFServices.Clients.SaveRuleRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveRule", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveRule by resolving the pending call and casting its reply.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveRuleResponse EndSaveRule(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveRuleResponse _result = ((RalviVik.WAFServices.Clients.SaveRuleResponse)(base.EndInvoke("SaveRule", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteRules. Only the operation string separates it from the other delete
            /// calls.
            /// </summary>
            public System.IAsyncResult BeginDeleteRules(RalviVik.WAFServices.Clients.DeleteRulesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRules", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteRules and returns the DeleteRulesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteRulesResponse EndDeleteRules(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteRulesResponse _result = ((RalviVik.WAFServices.Clients.DeleteRulesResponse)(base.EndInvoke("DeleteRules", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetNotificationSettings with the request as the single packed argument.
            /// </summary>
            public System.IAsyncResult BeginGetNotificationSettings(RalviVik.WAFServices.Clients.GetNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetNotificationSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetNotificationSettingsResponse for this call's result.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetNotificationSettingsResponse EndGetNotificationSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetNotificationSettingsResponse _result = ((RalviVik.WAFServices.Clients.GetNotificationSettingsResponse)(base.EndInvoke("GetNotificationSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveNotificationSetting. Here the operation name is singular while the delete
            /// counterpart is plural, and each string has to match its contract operation exactly.
            /// </summary>
            public System.IAsyncResult BeginSaveNotificationSetting(RalviVik.WAFServices.Clients.SaveNotificationSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveNotificationSetting", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SaveNotificationSetting. Its empty out-parameter array is the same as in
            /// the other End methods.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveNotificationSettingResponse EndSaveNotificationSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveNotificationSettingResponse _result = ((RalviVik.WAFServices.Clients.SaveNotificationSettingResponse)(base.EndInvoke("SaveNotificationSetting", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteNotificationSettings and returns immediately with the pending result.
            /// </summary>
            public System.IAsyncResult BeginDeleteNotificationSettings(RalviVik.WAFServices.Clients.DeleteNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteNotificationSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteNotificationSettings and casts the reply to its response type.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteNotificationSettingsResponse EndDeleteNotificationSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteNotificationSettingsResponse _result = ((RalviVik.WAFServices.Clients.DeleteNotificationSettingsResponse)(base.EndInvoke("DeleteNotificationSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetMFPWorkflows. The name is case-sensitive, so the string must keep the
            /// exact capitalisation of the contract operation.
            /// </summary>
            public System.IAsyncResult BeginGetMFPWorkflows(RalviVik.WAFServices.Clients.GetMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetMFPWorkflows", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetMFPWorkflowsResponse, blocking until the call completes if necessary.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetMFPWorkflowsResponse EndGetMFPWorkflows(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetMFPWorkflowsResponse _result = ((RalviVik.WAFServices.Clients.GetMFPWorkflowsResponse)(base.EndInvoke("GetMFPWorkflows", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveMFPWorkflow with the request in the one-slot argument array.
            /// </summary>
            public System.IAsyncResult BeginSaveMFPWorkflow(RalviVik.WAFServices.Clients.SaveMFPWorkflowRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveMFPWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveMFPWorkflow. A failed save surfaces as an exception thrown here.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveMFPWorkflowResponse EndSaveMFPWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveMFPWorkflowResponse _result = ((RalviVik.WAFServices.Clients.SaveMFPWorkflowResponse)(base.EndInvoke("SaveMFPWorkflow", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteMFPWorkflows, passing the callback and state through to the base
            /// channel.
            /// </summary>
            public System.IAsyncResult BeginDeleteMFPWorkflows(RalviVik.WAFServices.Clients.DeleteMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteMFPWorkflows", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteMFPWorkflows and returns its typed response.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteMFPWorkflowsResponse EndDeleteMFPWorkflows(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteMFPWorkflowsResponse _result = ((RalviVik.WAFServices.Clients.DeleteMFPWorkflowsResponse)(base.EndInvoke("DeleteMFPWorkflows", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetMFPDevices and returns the result needed by EndGetMFPDevices.
            /// </summary>
            public System.IAsyncResult BeginGetMFPDevices(RalviVik.WAFServices.Clients.GetMFPDevicesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetMFPDevices", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetMFPDevicesResponse for the finished call.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetMFPDevicesResponse EndGetMFPDevices(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetMFPDevicesResponse _result = ((RalviVik.WAFServices.Clients.GetMFPDevicesResponse)(base.EndInvoke("GetMFPDevices", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveMFPDevice with its request as the only argument.
            /// </summary>
            public System.IAsyncResult BeginSaveMFPDevice(RalviVik.WAFServices.Clients.SaveMFPDeviceRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveMFPDevice", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SaveMFPDevice by resolving the pending call through EndInvoke under the
            /// same name.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveMFPDeviceResponse EndSaveMFPDevice(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveMFPDeviceResponse _result = ((RalviVik.WAFServices.Clients.SaveMFPDeviceResponse)(base.EndInvoke("SaveMFPDevice", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteMFPDevices without waiting for the reply.
            /// </summary>
            public System.IAsyncResult BeginDeleteMFPDevices(RalviVik.WAFServices.Clients.DeleteMFPDevicesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteMFPDevices", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteMFPDevices and returns the DeleteMFPDevicesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteMFPDevicesResponse EndDeleteMFPDevices(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteMFPDevicesResponse _result = ((RalviVik.WAFServices.Clients.DeleteMFPDevicesResponse)(base.EndInvoke("DeleteMFPDevices", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveMFPInstanceSetting. The file has no Get call in this group, only save and
            /// delete.
            /// </summary>
            public System.IAsyncResult BeginSaveMFPInstanceSetting(RalviVik.WAFServices.Clients.SaveMFPInstanceSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveMFPInstanceSetting", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveMFPInstanceSetting and casts the reply.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveMFPInstanceSettingResponse EndSaveMFPInstanceSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveMFPInstanceSettingResponse _result = ((RalviVik.WAFServices.Clients.SaveMFPInstanceSettingResponse)(base.EndInvoke("SaveMFPInstanceSetting", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteMFPInstanceSettings with a single-argument array.
            /// </summary>
            public System.IAsyncResult BeginDeleteMFPInstanceSettings(RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteMFPInstanceSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the DeleteMFPInstanceSettingsResponse, or throws if the call ended in a
            /// fault.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsResponse EndDeleteMFPInstanceSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsResponse _result = ((RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsResponse)(base.EndInvoke("DeleteMFPInstanceSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetOCRHeaders. Keep the exact casing of the operation string, because the
            /// base channel matches it against the contract.
            /// </summary>
            public System.IAsyncResult BeginGetOCRHeaders(RalviVik.WAFServices.Clients.GetOCRHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOCRHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetOCRHeaders and returns the typed headers response.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOCRHeadersResponse EndGetOCRHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOCRHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetOCRHeadersResponse)(base.EndInvoke("GetOCRHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetOCRTemplates with the request placed at index 0.
            /// </summary>
            public System.IAsyncResult BeginGetOCRTemplates(RalviVik.WAFServices.Clients.GetOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOCRTemplates", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetOCRTemplatesResponse once the base channel has the reply.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOCRTemplatesResponse EndGetOCRTemplates(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOCRTemplatesResponse _result = ((RalviVik.WAFServices.Clients.GetOCRTemplatesResponse)(base.EndInvoke("GetOCRTemplates", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveOCRTemplate and returns the pending result to the caller.
            /// </summary>
            public System.IAsyncResult BeginSaveOCRTemplate(RalviVik.WAFServices.Clients.SaveOCRTemplateRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveOCRTemplate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SaveOCRTemplate. The reply is cast, so a mismatched reply type fails here.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveOCRTemplateResponse EndSaveOCRTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveOCRTemplateResponse _result = ((RalviVik.WAFServices.Clients.SaveOCRTemplateResponse)(base.EndInvoke("SaveOCRTemplate", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteOCRTemplates, forwarding the request unchanged.
            /// </summary>
            public System.IAsyncResult BeginDeleteOCRTemplates(RalviVik.WAFServices.Clients.DeleteOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteOCRTemplates", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteOCRTemplates and returns its response object.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteOCRTemplatesResponse EndDeleteOCRTemplates(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteOCRTemplatesResponse _result = ((RalviVik.WAFServices.Clients.DeleteOCRTemplatesResponse)(base.EndInvoke("DeleteOCRTemplates", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts HasRight. The check's result is carried only in the response from
            /// EndHasRight, not in the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginHasRight(RalviVik.WAFServices.Clients.HasRightRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("HasRight", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the HasRightResponse. Callers read the outcome from that object after this
            /// returns.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasRightResponse EndHasRight(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.HasRightResponse _result = ((RalviVik.WAFServices.Clients.HasRightResponse)(base.EndInvoke("HasRight", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts HasLicenseInstalled with its request as the single argument.
            /// </summary>
            public System.IAsyncResult BeginHasLicenseInstalled(RalviVik.WAFServices.Clients.HasLicenseInstalledRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("HasLicenseInstalled", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends HasLicenseInstalled and returns the typed response.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasLicenseInstalledResponse EndHasLicenseInstalled(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.HasLicenseInstalledResponse _result = ((RalviVik.WAFServices.Clients.HasLicenseInstalledResponse)(base.EndInvoke("HasLicenseInstalled", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateLicense. The request is handed to the base channel as is, without
            /// checks in this method.
            /// </summary>
            public System.IAsyncResult BeginUpdateLicense(RalviVik.WAFServices.Clients.UpdateLicenseRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateLicense", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateLicense. An error from the update is raised here when the result is
            /// ended.
            /// </summary>
            public RalviVik.WAFServices.Clients.UpdateLicenseResponse EndUpdateLicense(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.UpdateLicenseResponse _result = ((RalviVik.WAFServices.Clients.UpdateLicenseResponse)(base.EndInvoke("UpdateLicense", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetLicenses and returns the handle for EndGetLicenses.
            /// </summary>
            public System.IAsyncResult BeginGetLicenses(RalviVik.WAFServices.Clients.GetLicensesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetLicenses", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetLicensesResponse for this call.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetLicensesResponse EndGetLicenses(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetLicensesResponse _result = ((RalviVik.WAFServices.Clients.GetLicensesResponse)(base.EndInvoke("GetLicenses", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts HasAdminRight, a separate operation from HasRight with its own request and
            /// response types.
            /// </summary>
            public System.IAsyncResult BeginHasAdminRight(RalviVik.WAFServices.Clients.HasAdminRightRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("HasAdminRight", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes HasAdminRight and casts the reply to HasAdminRightResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasAdminRightResponse EndHasAdminRight(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.HasAdminRightResponse _result = ((RalviVik.WAFServices.Clients.HasAdminRightResponse)(base.EndInvoke("HasAdminRight", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts HasUsageRight with the usual one-argument packing.
            /// </summary>
            public System.IAsyncResult BeginHasUsageRight(RalviVik.WAFServices.Clients.HasUsageRightRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("HasUsageRight", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the HasUsageRightResponse, waiting first if the call is still in progress.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasUsageRightResponse EndHasUsageRight(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.HasUsageRightResponse _result = ((RalviVik.WAFServices.Clients.HasUsageRightResponse)(base.EndInvoke("HasUsageRight", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts LockSettings. Each call to it is independent here, and no lock state is held
            /// by this channel.
            /// </summary>
            public System.IAsyncResult BeginLockSettings(RalviVik.WAFServices.Clients.LockSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("LockSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LockSettings and returns its response.
            /// </summary>
            public RalviVik.WAFServices.Clients.LockSettingsResponse EndLockSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.LockSettingsResponse _result = ((RalviVik.WAFServices.Clients.LockSettingsResponse)(base.EndInvoke("LockSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ClearLock. It is a distinct operation from ClearLocks, and the two strings
            /// differ by a single trailing letter, so the name must be exact.
            /// </summary>
            public System.IAsyncResult BeginClearLock(RalviVik.WAFServices.Clients.ClearLockRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ClearLock", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends ClearLock. Passing a result from BeginClearLocks here would pair the wrong call
            /// with this name.
            /// </summary>
            public RalviVik.WAFServices.Clients.ClearLockResponse EndClearLock(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ClearLockResponse _result = ((RalviVik.WAFServices.Clients.ClearLockResponse)(base.EndInvoke("ClearLock", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ClearLocks with its request as the single argument.
            /// </summary>
            public System.IAsyncResult BeginClearLocks(RalviVik.WAFServices.Clients.ClearLocksRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ClearLocks", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ClearLocks and returns the ClearLocksResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.ClearLocksResponse EndClearLocks(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ClearLocksResponse _result = ((RalviVik.WAFServices.Clients.ClearLocksResponse)(base.EndInvoke("ClearLocks", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts IsOnlineInstallation and returns without waiting for the answer.
            /// </summary>
            public System.IAsyncResult BeginIsOnlineInstallation(RalviVik.WAFServices.Clients.IsOnlineInstallationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("IsOnlineInstallation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the IsOnlineInstallationResponse that holds the answer to the query.
            /// </summary>
            public RalviVik.WAFServices.Clients.IsOnlineInstallationResponse EndIsOnlineInstallation(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.IsOnlineInstallationResponse _result = ((RalviVik.WAFServices.Clients.IsOnlineInstallationResponse)(base.EndInvoke("IsOnlineInstallation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ExistResourceRelation. It mirrors ExistRelationship above but uses its own
            /// operation name and message types.
            /// </summary>
            public System.IAsyncResult BeginExistResourceRelation(RalviVik.WAFServices.Clients.ExistResourceRelationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ExistResourceRelation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ExistResourceRelation and returns the typed response.
            /// </summary>
            public RalviVik.WAFServices.Clients.ExistResourceRelationResponse EndExistResourceRelation(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ExistResourceRelationResponse _result = ((RalviVik.WAFServices.Clients.ExistResourceRelationResponse)(base.EndInvoke("ExistResourceRelation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts AddResourceRelations with the request in the one-element array.
            /// </summary>
            public System.IAsyncResult BeginAddResourceRelations(RalviVik.WAFServices.Clients.AddResourceRelationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AddResourceRelations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends AddResourceRelations. Failures from the add surface as exceptions here.
            /// </summary>
            public RalviVik.WAFServices.Clients.AddResourceRelationsResponse EndAddResourceRelations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.AddResourceRelationsResponse _result = ((RalviVik.WAFServices.Clients.AddResourceRelationsResponse)(base.EndInvoke("AddResourceRelations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts RemoveResourceRelations, forwarding callback and state.
            /// </summary>
            public System.IAsyncResult BeginRemoveResourceRelations(RalviVik.WAFServices.Clients.RemoveResourceRelationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RemoveResourceRelations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes RemoveResourceRelations and returns its response.
            /// </summary>
            public RalviVik.WAFServices.Clients.RemoveResourceRelationsResponse EndRemoveResourceRelations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.RemoveResourceRelationsResponse _result = ((RalviVik.WAFServices.Clients.RemoveResourceRelationsResponse)(base.EndInvoke("RemoveResourceRelations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetResourceRelations and returns the result for the matching End call.
            /// </summary>
            public System.IAsyncResult BeginGetResourceRelations(RalviVik.WAFServices.Clients.GetResourceRelationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetResourceRelations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetResourceRelationsResponse once the reply is available.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetResourceRelationsResponse EndGetResourceRelations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetResourceRelationsResponse _result = ((RalviVik.WAFServices.Clients.GetResourceRelationsResponse)(base.EndInvoke("GetResourceRelations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ReplaceResourceRelations with the request as its only parameter.
            /// </summary>
            public System.IAsyncResult BeginReplaceResourceRelations(RalviVik.WAFServices.Clients.ReplaceResourceRelationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ReplaceResourceRelations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ReplaceResourceRelations by ending the pending call and casting the reply.
            /// </summary>
            public RalviVik.WAFServices.Clients.ReplaceResourceRelationsResponse EndReplaceResourceRelations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ReplaceResourceRelationsResponse _result = ((RalviVik.WAFServices.Clients.ReplaceResourceRelationsResponse)(base.EndInvoke("ReplaceResourceRelations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetOutlookConfigurationHeaders. It follows the same header and full-list
            /// split as the profile and template calls above.
            /// </summary>
            public System.IAsyncResult BeginGetOutlookConfigurationHeaders(RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // As with every Begin method in this file, the string here has to match both the
                // contract and the one in the End method below.
                System.IAsyncResult _result = base.BeginInvoke("GetOutlookConfigurationHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetOutlookConfigurationHeaders and returns its typed response.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersResponse EndGetOutlookConfigurationHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersResponse)(base.EndInvoke("GetOutlookConfigurationHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetOutlookConfigurations, the last operation in this channel, using the same
            /// one-argument packing.
            /// </summary>
            public System.IAsyncResult BeginGetOutlookConfigurations(RalviVik.WAFServices.Clients.GetOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOutlookConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the GetOutlookConfigurationsResponse, waiting for the call if it has not
            /// finished and raising any fault from it.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse EndGetOutlookConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast is the only type check on the reply, so a reply of another type throws
                // InvalidCastException rather than returning a wrong object.
                RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse)(base.EndInvoke("GetOutlookConfigurations", _args, result)));
                return _result;
            }
        }
    }
}
