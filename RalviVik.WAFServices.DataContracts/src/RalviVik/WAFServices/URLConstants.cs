namespace RalviVik.WAFServices
{
  /// <summary>
  /// XML namespaces of the WAF service and settings contracts, as the sibling contracts spell them.
  /// </summary>
  public static class URLConstants
  {
    public const string WAFServiceContractNamespace = "http://dev.ralvivik.com/wafservice";

    public const string WAFServiceExceptionNamespace = "http://dev.ralvivik.com/settings/exceptions";

    public const string WAFSettingsNamespace_FileCabinet = "http://dev.ralvivik.com/settings/filecabinet";

    public const string WAFSettingsNamespace_Filter = "http://dev.ralvivik.com/settings/filter";

    public const string WAFSettingsNamespace_Locks = "http://dev.ralvivik.com/settings/locks";

    public const string WorkflowManagementServiceNamespace = "http://dev.ralvivik.com/settings/workflowservice";
  }
}
