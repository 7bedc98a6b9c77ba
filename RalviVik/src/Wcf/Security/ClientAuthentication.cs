/*
 * Before each outgoing call that carries an HTTP request property, this client message inspector
 * adds identity and settings headers. Their values come from the user information and error mode
 * fixed at construction. Text identity fields are sent as Base64 of their UTF-8 bytes, while the
 * session id and token are sent unchanged. A static delegate, when set, adds an internal-usage
 * token header to the requests of every instance. Replies are left untouched, and no correlation
 * state is returned.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using RalviVik.Security;
using RalviVik.Wcf.Security;

namespace RalviVik.Wcf.Security
{
    /// <summary>
    /// Adds authentication headers to outgoing WCF calls.
    /// </summary>
    public class ClientAuthentication : IClientMessageInspector
    {
        private readonly UserInfo userInfo;
        private readonly ErrorMode errorMode;
        /// <summary>
        /// This is static, so one delegate is shared by all instances, and null means no internal
        /// token header is added.
        /// </summary>
        private static Func<string> getInternalUsageToken;

        /// <summary>
        /// Creates new instance of ClientAuthentication class.
        /// </summary>
        /// <param name="userInfo">The user information.</param>
        /// <param name="errorMode">The error mode.</param>
        public ClientAuthentication(UserInfo userInfo, ErrorMode errorMode)
        {
            this.userInfo = userInfo;
            this.errorMode = errorMode;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Messages without the HTTP request property pass through with no headers added.
            if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                HttpRequestMessageProperty httpRequest = request.Properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;

                AddTokenForInternalUsage(httpRequest);
                SetUserInfoHeaders(httpRequest);
            }

            return null;
        }

        private void AddTokenForInternalUsage(HttpRequestMessageProperty httpRequest)
        {
            // The delegate's result goes through ConvertToBase64, so a null or empty token is
            // written as it is.
            if (GetInternalUsageToken != null)
                httpRequest.Headers[HttpHeaders.DwInternal] = ConvertToBase64(GetInternalUsageToken());
        }

        private void SetUserInfoHeaders(HttpRequestMessageProperty httpRequest)
        {
            // Each optional field is written only when it is non-empty, so an absent value sends
            // no header rather than an empty one.
            if (!string.IsNullOrEmpty(userInfo.UserName))
                httpRequest.Headers[HttpHeaders.DwUserName] = ConvertToBase64(userInfo.UserName);

            if (!string.IsNullOrEmpty(userInfo.UserId))
                httpRequest.Headers[HttpHeaders.DwUserId] = ConvertToBase64(userInfo.UserId);

            if (!string.IsNullOrEmpty(userInfo.Organization))
                httpRequest.Headers[HttpHeaders.DwOrganization] = ConvertToBase64(userInfo.Organization);

            if (!string.IsNullOrEmpty(userInfo.OrganizationId))
                httpRequest.Headers[HttpHeaders.DwOrganizationId] = ConvertToBase64(userInfo.OrganizationId);

            if (!string.IsNullOrEmpty(userInfo.Password))
                httpRequest.Headers[HttpHeaders.DwPassword] = ConvertToBase64(userInfo.Password);

            if (!string.IsNullOrEmpty(userInfo.SessionId))
                httpRequest.Headers[HttpHeaders.DwSession] = userInfo.SessionId;

            if (!string.IsNullOrEmpty(userInfo.Token))
                httpRequest.Headers[HttpHeaders.DwToken] = userInfo.Token;

            // The error mode and culture headers are always sent, and the mode travels as its
            // integer value, for example a member with value 2 becomes "2".
            httpRequest.Headers[HttpHeaders.DwErrorMode] = ((int) errorMode).ToString();
            httpRequest.Headers[HttpHeaders.DwClientCulture] = HttpRequestCulture.DefaultCulture.Name;
        }

        private string ConvertToBase64(string unicodeString)
        {
            // Null or empty input is returned as it is. Otherwise "é" becomes the UTF-8 bytes C3
            // A9 and then "w6k=".
            if (string.IsNullOrEmpty(unicodeString))
                return unicodeString;

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(unicodeString));
        }

        /// <summary>
        /// Allows overriding how obtaining authentication token for internal calls is done.
        /// Do NOT use this behavior.
        /// </summary>
        public static Func<string> GetInternalUsageToken
        {
            get { return getInternalUsageToken; }
            set { getInternalUsageToken = value; }
        }

    }
}
