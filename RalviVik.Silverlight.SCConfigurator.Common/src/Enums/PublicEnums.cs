namespace RalviVik.Silverlight.SCConfigurator.Common.Enums
{
  /// <summary>
  /// None is last, so it is not the default zero value.
  /// </summary>
  public enum AfterSaveOperation
  {
    SaveRelationships,
    None,
    Publish
  }

  public enum TabsheetTabType
  {
    Fields,
    Elements,
    // The names the connect page publishes its two tabs under.
    MapFields = Fields,
    ConfigureElements = Elements
  }

  /// <summary>
  /// None is last here too; a default-initialised ElementType is ItemZone, not None.
  /// </summary>
  public enum ElementType
  {
    ItemZone,
    Anchor,
    ListZone,
    Control,
    Button,
    Area,
    None
  }

  public enum MessageType
  {
    Info,
    Error,
    Warning,
    TestResults,
    Sytem,
    Bad,
    // The configurator pages' (009) names: Changed is their own; the others name the same test results and info.
    Changed,
    TestConfigurationResults = TestResults,
    Information = Info
  }

  public enum AfterLoadOperation
  {
    SaveHeader,
    DuplicateConfig,
    LoadConfig,
    ImportConfig,
    None,
    Load = None,
    LoadAndSave,
    LoadAndDuplicate,
    // DuplicateConfiguration's name for the load its completion duplicates.
    LoadDuplicate = LoadAndDuplicate
  }
  
  public enum DisplayIconEnum
  {
    HasConnections,
    None
  }

  public enum PrefixType
  {
    From,
    To,
    None,
    // The connect page's (009) names: the first and second value target of a field with two,
    // and the only one of a field with one.
    NoPrefix = From,
    System = To,
    Dialog = None
  }
}
