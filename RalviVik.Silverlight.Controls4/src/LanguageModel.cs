/*
 * Describes one selectable language: its culture name, display text and default flag.
 */
namespace RalviVik.Silverlight.Controls4
{
    public class LanguageModel
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public bool IsDefault { get; set; }
    }
}
