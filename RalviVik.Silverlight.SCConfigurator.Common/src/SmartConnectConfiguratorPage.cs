namespace RalviVik.Silverlight.SCConfigurator.Common
{
  /// <summary>
  /// The configurator's wizard pages, numbered as the navigation panel lists them (start, target dialog,
  /// screenshot, connect, test and assign); PageToHelpTopic (009) maps each to its help topic.
  /// </summary>
  public enum SmartConnectConfiguratorPage
  {
    StartPage,
    ChooseRepository,
    CaptureWindow,
    AssignmentPage,
    TestAndPublish
  }
}
