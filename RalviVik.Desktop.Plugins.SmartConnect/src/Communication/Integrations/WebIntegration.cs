/*
 * Builds and opens a browser link that runs a document search in the web client from field values
 * collected by a SmartConnect configuration. Run turns the fields into a query string through
 * BuildWebIntegrationQuery, Convert and AddToQuery, encodes it, and passes it to
 * GetWebIntegrationUri, which adds the platform, organization, cabinet, result list and a fresh
 * login token. The organization ID and result list Guid are fetched once per configuration Guid
 * and kept in a static cache shared by all instances. Two configuration names skip all of this and
 * open a fixed public search URL built from the first field value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations
{
    public class WebIntegration : IWebIntegration
    {
        /// <summary>
        /// Shared by all instances and set once in the static constructor.
        /// </summary>
        private static readonly ILogger logger;

        /// <summary>
        /// Caches parts of the url which are constant per WebIntegrationConfiguration 
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, CachedIntegrationData> integrationDataCache;


        static WebIntegration()
        {
            logger = Logger.GetLogger(typeof(WebIntegration));
            integrationDataCache = new ConcurrentDictionary<Guid, CachedIntegrationData>();
        }
        /// <summary>
        /// A null field collection ends the call quietly, with no browser opened and no exception.
        /// </summary>
        public void Run(SmartConnectConfiguration config, Dictionary<string, ConfigurationsProcessor.FieldResult> fieldValues)
        {
            if (fieldValues == null)
                return;

            if (IsEasterEgg(config.Header.Name))
            {
                string easterEggUri = CreateEasterEggUri(config.Header.Name, fieldValues);
                OpenBrowser(easterEggUri);
                return;
            }
            var webIntegrationQuery = BuildWebIntegrationQuery(fieldValues);

            // The cast requires the process config to be a SmartSearchConfig; any other type
            // throws InvalidCastException here.
            bool alwaysOpenResultList = ((SmartSearchConfig)config.Body.ProcessConfig).AlwaysOpenResultList;

            var uri = GetWebIntegrationUri(config.Header, webIntegrationQuery, alwaysOpenResultList);
            // The whole URI is checked, not just the query, so a 1999-character link opens and a
            // 2000-character one throws.
            if (uri.Length >= 2000)
            {
                throw SmartConnectException.CreateTranslated("UriTooLong");
            }
            OpenBrowser(uri);
        }

        /// <summary>
        /// An empty or whitespace URI opens nothing, which is how a special-name search with no
        /// usable text ends silently.
        /// </summary>
        private static void OpenBrowser(string uri)
        {
            if (!string.IsNullOrWhiteSpace(uri))
            {
                // Passing the URL as FileName relies on shell execution so the system's default
                // handler opens it.
                Process process = new Process { StartInfo = { CreateNoWindow = false, FileName = uri } };
                process.Start();
            }
        }

        private static bool IsEasterEgg(string name)
        {
            if (name == "GoogleIt-DE") return true;
            if (name == "GoogleIt-COM") return true;
            return false;
        }
        /// <summary>
        /// Any exception, such as First() on an empty Values array, is swallowed and gives an empty
        /// string, so Run opens nothing.
        /// </summary>
        private static string CreateEasterEggUri(string name, Dictionary<string, ConfigurationsProcessor.FieldResult> fieldValueCollection)
        {
            try
            {
                var searchString = string.Empty;

                if (fieldValueCollection.Count > 0)
                {
                    // Takes the Values array of the first entry, in dictionary enumeration order,
                    // whose result, Values and first element are all non-null; only that first
                    // element is used.
                    var fieldValue = fieldValueCollection.Where(x => x.Value != null).Select(x => x.Value).Where(x => x.Values != null).Select(x => x.Values)
                        .Where(x => x.First() != null).FirstOrDefault();
                    if (fieldValue != null)
                    {
                        var textFieldType = fieldValue.FirstOrDefault();
                        if (textFieldType != null && textFieldType.Value != null)
                        {
                            searchString = textFieldType.Value.ToString();
                        }
                    }
                }


                if (!string.IsNullOrWhiteSpace(searchString))
                {
                    if (name == "GoogleIt-DE")
                        return "https://www.google.de/?gws_rd=ssl#q=" + searchString;

                    if (name == "GoogleIt-COM")
                        return "https://www.google.com/?gws_rd=ssl#q=" + searchString;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Each field adds clauses joined by " AND "; for example a single exact "Name" value Smith
        /// followed by a "Total" range 1 to 5 gives ` [Name]="Smith"  AND  [Total] &gt;= "1" AND
        /// [Total] &lt;= "5" ` before encoding.
        /// </summary>
        private static string BuildWebIntegrationQuery(Dictionary<string, ConfigurationsProcessor.FieldResult> fieldValues)
        {
            var queryBuilder = new StringBuilder();


            foreach (var fieldValueKeyPair in fieldValues)
            {
                var ov = fieldValueKeyPair.Value.Values;
                var wvs = fieldValueKeyPair.Value.WildCard;

                // Keyword lists add one exact clause per non-null value. The value is formatted
                // through Convert, so it is escaped.
                if (fieldValueKeyPair.Value.Field.DWFieldType == DWFieldType.KeywordList)
                {
                    foreach (var value in ov)
                    {
                        if (value != null)
                        {
                            AddToQuery(queryBuilder, "[{0}]=\"{1}\"", fieldValueKeyPair.Key, Convert(value));
                        }
                    }
                    continue;
                }

                // A two-element array is read as a range: lower bound, upper bound, either of
                // which may be null; if both are null the field adds nothing.
                if (ov.Length == 2)
                {
                    if (ov[0] != null && ov[1] != null)
                    {
                        AddToQuery(queryBuilder, " [{0}] >= \"{1}\" AND [{0}] <= \"{2}\" ", fieldValueKeyPair.Key, Convert(ov[0]), Convert(ov[1]));
                    }
                    else if (ov[0] != null)
                    {
                        AddToQuery(queryBuilder, " [{0}] >= \"{1}\" ", fieldValueKeyPair.Key, Convert(ov[0]));
                    }
                    else if (ov[1] != null)
                    {
                        AddToQuery(queryBuilder, " [{0}] <= \"{1}\" ", fieldValueKeyPair.Key, Convert(ov[1]));
                    }
                    continue;
                }

                // Arrays of any other length, a null single value, or a wildcard mode outside
                // these four cases add no clause.
                if (ov.Length == 1 && ov[0] != null)
                {
                    switch (wvs)
                    {
                        case WildCardSearch.ExtactSearch:
                            AddToQuery(queryBuilder, " [{0}]=\"{1}\" ", fieldValueKeyPair.Key, Convert(ov[0]));
                            break;

                        case WildCardSearch.PrefixSearch:
                            AddToQuery(queryBuilder, " [{0}] LIKE \"{1}*\" ", fieldValueKeyPair.Key, Convert(ov[0]));
                            break;

                        case WildCardSearch.SuffixSearch:
                            AddToQuery(queryBuilder, " [{0}] LIKE \"*{1}\" ", fieldValueKeyPair.Key, Convert(ov[0]));
                            break;

                        case WildCardSearch.InfixSearch:
                            AddToQuery(queryBuilder, " [{0}] LIKE \"*{1}*\" ", fieldValueKeyPair.Key, Convert(ov[0]));
                            break;
                    }
                }
            }

            var query = queryBuilder.ToString();
            logger.Debug("Query string is '{0}'", query);
            // The query is UTF-8 encoded and turned into URL-safe Base64, so the escape
            // backslashes and quotes survive inside the &q= parameter.
            var encodedQuery = HttpServerUtility.UrlTokenEncode(Encoding.UTF8.GetBytes(query));
            return encodedQuery;
        }

        /// <summary>
        /// " AND " is written only between clauses, so the first clause has no leading connector
        /// and an empty builder stays empty.
        /// </summary>
        private static void AddToQuery(StringBuilder query, string format, params object[] args)
        {
            if (query.Length > 0)
                query.Append(" AND ");

            query.AppendFormat(format, args);
        }

        /// <summary>
        /// The result has the form
        /// {platform}/WebClient/{orgId}/Integration?p=RLV&amp;fc={cabinet}&amp;rl={resultList}&amp;q={query}&amp;displayOneDoc=True
        /// or False, plus &amp;lct={token} when a token is returned.
        /// </summary>
        private static string GetWebIntegrationUri(SmartConnectHeader header, string parameterPart, bool alwaysOpenResultList)
        {
            var settingManager = new WafServiceCommunication(ApplicationHolder.ConfigurationsCachingManager.ConnectionManager);

            // The search dialog and organization lookups run only on the first request for a
            // header Guid; later calls reuse the result. Entries are never removed here, and under
            // concurrent first calls the factory may run more than once, with one result kept.
            var integrationData = integrationDataCache.GetOrAdd(header.Guid, key =>
            {
                var headTarget = settingManager.GetSearchDialog(header);
                var organizationId = settingManager.GetOrganizationId();
                var cachedIntegrationData = new CachedIntegrationData
                {
                    OrganizationId = organizationId,
                    ResultListGuid = headTarget.Header.ResultListGuid
                };
                return cachedIntegrationData;
            });


            // A new token is requested on every call and is not cached.
            var singleUsageToken = settingManager.GetSingleUsageToken();
            var platformUrl = ApplicationHolder.CurrentTargetSystem.GetPlatformUrl();

            var webIntegrationUri = new System.Text.StringBuilder()
                .AppendFormat("{0}/WebClient/{1}/Integration?p=RLV", platformUrl.Trim('/'), integrationData.OrganizationId)
                .AppendFormat("&fc={0}", header.Target.FileCabinetGuid)
                .AppendFormat("&rl={0}", integrationData.ResultListGuid)
                .AppendFormat("&q={0}", parameterPart)
                .AppendFormat("&displayOneDoc={0}", !alwaysOpenResultList);


            if (!string.IsNullOrEmpty(singleUsageToken))
            {
                webIntegrationUri.AppendFormat("&lct={0}", singleUsageToken);
            }

            return webIntegrationUri.ToString();
        }


        /// <summary>
        /// Escape special characters for the URL search parameter
        /// </summary>
        /// <param name="value">the search string</param>
        /// <returns>escaped string</returns>
        private static string EscapeSpecialChars(string value)
        {
            // Backslash is escaped first so the backslashes added for later hooks are not doubled.
            // Matching is case-sensitive and not limited to whole words, so a"b becomes a\"b and
            // FORD becomes F\ORD.
            string[] searchForArr = new[] { "\\", "\"", "'", "(", ")", "AND", "OR" };

            foreach (string hook in searchForArr)
            {
                value = value.Replace(hook, string.Format("\\{0}", hook));
            }

            return value;
        }

        /// <summary>
        /// Converts the value to the string representation used in the search query.
        /// </summary>
        /// <param name="v">the value</param>
        /// <returns>the string for conversion</returns>
        private static string Convert(ConfigurationsProcessor.ValueTargetOutput v)
        {
            // Dates use the invariant short pattern (month/day/four-digit year); date-times are
            // shifted to UTC first. Only string values are escaped, and a string list is joined
            // with ';' before escaping.
            switch (v.Type)
            {
                case ConfigurationsProcessor.ValueTargetOutputType.Date:
                    return v.Date.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                case ConfigurationsProcessor.ValueTargetOutputType.DateTime:
                    return v.DateTime.ToUniversalTime().ToString(System.Globalization.CultureInfo.InvariantCulture);
                case ConfigurationsProcessor.ValueTargetOutputType.Decimal:
                    return v.Decimal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case ConfigurationsProcessor.ValueTargetOutputType.StringList:
                    return EscapeSpecialChars(String.Join(";", v.StringList));
                case ConfigurationsProcessor.ValueTargetOutputType.String:
                    return EscapeSpecialChars(v.String);
                default:
                    // Any other output type throws, which aborts the whole query build.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The two per-configuration values that do not change between searches, stored under the
        /// header Guid.
        /// </summary>
        private class CachedIntegrationData
        {
            public Guid ResultListGuid { get; set; }
            public int OrganizationId { get; set; }
        }

    }
}
