namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
  public enum OCRComboBoxItemType
  {
    /// <summary>
    /// Standart is the zero value and therefore the default item type.
    /// </summary>
    Standart,
    Empty,
    Splitter
  }
}
