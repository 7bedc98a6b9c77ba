/*
 * Literal names of custom HTTP headers. For DwSha1Hash the text differs from the field name, so
 * refer to the field rather than the string. The reply inspector reads DwStatusCode to override
 * the HTTP status.
 */
namespace RalviVik.Wcf
{
    public static class HttpHeaders
    {
        public static readonly string DwErrorMode = "DwErrorMode";
        public static readonly string DwStatusCode = "DwStatusCode";
        public static readonly string DwClientCulture = "DwClientCulture";
        public static readonly string DwSha1Hash = "ContentHashString";
        public static readonly string DwInternal = "DwInternal";
        public static readonly string DwToken = "DwToken";
        public static readonly string DwUserName = "DwUserName";
        public static readonly string DwOrganization = "DwOrganization";
        public static readonly string DwUserId = "DwUserId";
        public static readonly string DwOrganizationId = "DwOrganizationId";
        public static readonly string DwPassword = "DwPassword";
        public static readonly string DwSession = "DwSession";
    }
}
