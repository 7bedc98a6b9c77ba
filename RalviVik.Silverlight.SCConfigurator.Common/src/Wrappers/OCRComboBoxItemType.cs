namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
  public enum OCRComboBoxItemType
  {
    /// <summary>
    /// Standart is the zero value and therefore the default item type.
    /// </summary>
    Standart,
    Empty,
    Splitter,
    // The configure page's (009) names for the same item types.
    ValidItem = Standart,
    NoOCRItem = Empty
  }
}
