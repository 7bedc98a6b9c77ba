using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Event which is fired when the language strings are downloaded or changed.
    /// </summary>
    public class LanguageStringsChanged : CompositePresentationEvent<LanguageStringsChangedEventArgs>
    { }
}
