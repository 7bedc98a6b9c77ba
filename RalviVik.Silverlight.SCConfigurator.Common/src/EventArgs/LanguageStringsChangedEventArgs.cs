namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;

    /// <summary>
    /// Payload of LanguageStringsChanged: the wrapper holding the new strings.
    /// </summary>
    public class LanguageStringsChangedEventArgs
    {
        public LanguageStringsChangedEventArgs(LanguageWrapper languageWrapper)
        {
            LanguageWrapper = languageWrapper;
        }

        public LanguageWrapper LanguageWrapper { get; private set; }
    }
}
