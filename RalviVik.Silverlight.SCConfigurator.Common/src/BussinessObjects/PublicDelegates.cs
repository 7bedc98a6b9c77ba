/*
 * Declares the delegate types that give event handlers their signatures, nested in one static
 * class. Every delegate takes the raising object as its first parameter, `sender`. After that,
 * some take a single event-args object and others take domain values such as anchors, zones,
 * connections or headers as separate parameters.
 */
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;


namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
  /// <summary>
  /// Since the delegates are nested types, code outside names them through the class, for example
  /// `PublicDelegates.AnchorAddedDelegate`.
  /// </summary>
  public static class PublicDelegates
  {
    /// <summary>
    /// Values are passed as separate parameters rather than one args object, so adding a value
    /// changes the signature of every handler bound to this delegate.
    /// </summary>
    public delegate void AnchorAddedDelegate(object sender, Anchor anchor, AnchorDef anchorDef, DWRectangle boundingBox);
    public delegate void AnchorModifiedDelegate(object sender, Anchor anchor, AnchorDef anchorDef);
    public delegate void ButtonClickedHandler(object sender, MessageBoxButtonClickEventArgs e);
    public delegate void ConnectionModifiedDelegate(object sender, Connection connection);
    public delegate void FixedValueDialogClosedDelegate(object sender, FixedValueEventArgs e);
    public delegate void FormatDialogClosedDelegate(object sender, FormatDialogEventArgs e);
    public delegate void LoginSuccessfulDelegate(object sender, LoginFinishedEventArgs e);
    public delegate void PingTimeoutExpiredDelegate(object sender, PingTimeoutExpiredEventArgs e);
    public delegate void SmartConnectConfigurationDefaultStartLoadingDelegate(object sender, SmartConnectConfigurationStartingEventArgs args);
    public delegate void SmartConnectConfigurationStartDeletingDelegate(object sender, SmartConnectDeletingEventArgs args);
    public delegate void SmartConnectConfigurationStartLoadingDelegate(object sender, SmartConnectLoadingEventArgs args);
    public delegate void SmartConnectHeaderSaveStartDelegate(object sender, SmartConnectHeaderSaveEventArgs args);
    public delegate void SmartConnectHeadersStartLoadingDelegate(object sender, SmartConnectHeadersLoadingEventArgs args);
    public delegate void SocketOperationFinishedDelegate(object sender, SocketOperationFinishedArgs e);
    /// <summary>
    /// The header arrives directly rather than wrapped in event args.
    /// </summary>
    public delegate void StartDuplicateOfConfigurationDelegate(object sender, SmartConnectHeader header);
    /// <summary>
    /// The handler receives both the zone and its definition as a pair.
    /// </summary>
    public delegate void ZoneModifiedDelegate(object sender, Zone zone, ZoneDef zoneDef);
  }
}
