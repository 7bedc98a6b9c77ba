using System;

namespace RalviVik.Help
{
  /// <summary>Access to RalviVik help.</summary>
  public class DWHelp
  {
    /// <summary>
    /// Open the documentatin page of the given help item.
    /// </summary>
    /// <param name="helpItem">Help item.</param>
    public static void Open(HelpItem helpItem)
    {
      // Any failure while choosing the vendor or opening the page reaches the caller as a
      // HelpException.
      DWHelp.Instance.OpenHelpItem(helpItem);
    }

    /// <summary>
    /// Get the internatl help URI for the given help item.
    /// </summary>
    /// <param name="helpItem">Help item.</param>
    /// <returns>URI string for the corresponding internal help page.</returns>
    public static string GetHelpItemUri(HelpItem helpItem)
    {
      return DWHelp.Instance.GetItemUri(helpItem);
    }

    /// <summary>
    /// Get/Set the real-time location for the application to use to access the documentation.
    /// Note that this sets the location for the application on the client machine only.
    /// </summary>
    public static HelpLocation Location
    {
      // The value comes from the per-client settings storage on every read.
      get { return DWHelp.Instance.HelpLocation; }
      set { DWHelp.Instance.HelpLocation = value; }
    }

    /// <summary>
    /// An empty string means no override; any other value replaces the configured help language in
    /// every URI built after it is set.
    /// </summary>
    public static string CustomHelpLanguage
    {
      get { return HelpSettings.CustomHelpLanguage; }
      set { HelpSettings.CustomHelpLanguage = value; }
    }

    /// <summary>
    /// Get or set the effective location.
    /// </summary>
    public static bool UseLocalHelp
    {
      get
      {
        return DWHelp.Instance.UseLocalHelpFlag;
      }

      set
      {
        DWHelp.Instance.UseLocalHelpFlag = value;
      }
    }

    /// <summary>
    /// Get the <see cref="DWHelp"/> singleton.
    /// </summary>
    /// <returns>The <see cref="DWHelp"/> singleton.</returns>
    public static DWHelp Instance { get; private set; }

    /// <summary>
    /// Get or set the help content location.
    /// </summary>
    public bool UseLocalHelpFlag
    {
      // Anything other than Local, including a storage read that fails and falls back, reads as
      // false.
      get { return DWHelp.Location == HelpLocation.Local; }
      set { DWHelp.Location = value ? HelpLocation.Local : HelpLocation.Remote; }
    }

    static DWHelp()
    {
      // Built once per application domain; constructing the strategy starts the asynchronous
      // settings download immediately.
      DWHelp.Instance = new DWHelp();
    }

    private DWHelp()
    {
      this.TheHelpStrategy = HelpStrategyFactory.Build();
    }

    private void OpenHelpItem(HelpItem helpItem)
    {
      try
      {
        // The vendor is rebuilt on every call, so changes to the location or the settings take
        // effect on the next open.
        HelpVendor helpVendor = (this.HelpLocation == HelpLocation.Local) ? this.TheHelpStrategy.GetLocalHelpVendor() : this.TheHelpStrategy.GetRemoteHelpVendor();
        helpVendor.Open(helpItem);
      }
      catch (HelpException)
      {
        // Rethrown unchanged so that specific subclasses such as HelpNotFoundException are not
        // wrapped a second time.
        throw;
      }
      catch (Exception ex)
      {
        throw new HelpException(ex);
      }
    }

    private string GetItemUri(HelpItem helpItem)
    {
      try
      {
        HelpVendor helpVendor = (this.HelpLocation == HelpLocation.Local) ? this.TheHelpStrategy.GetLocalHelpVendor() : this.TheHelpStrategy.GetRemoteHelpVendor();
        return helpVendor.GetHelpUri(helpItem);
      }
      catch (HelpException)
      {
        throw;
      }
      catch (Exception ex)
      {
        throw new HelpException(ex);
      }
    }

    private HelpStrategy TheHelpStrategy { get; set; }

    /// <summary>
    /// Get or set the current help location.
    /// </summary>
    private HelpLocation HelpLocation
    {
      get
      {
        try
        {
          // A fresh storage object is created on each access; the stored value itself lives in
          // isolated storage.
          return this.TheHelpStrategy.GetSettingsStorage().HelpLocation;
        }
        catch (Exception ex)
        {
          // Wraps any failure so that callers can tell a failed read of the location apart from a
          // failed open.
          throw new RetrieveHelpLocationException(ex);
        }
      }

      set
      {
        try
        {
          this.TheHelpStrategy.GetSettingsStorage().HelpLocation = value;
        }
        catch (Exception ex)
        {
          throw new SaveHelpLocationException(ex);
        }
      }
    }

  }
}
