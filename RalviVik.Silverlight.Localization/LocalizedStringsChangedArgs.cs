using System;

namespace RalviVik.Silverlight.Localization
{
    /// <summary>Tells that the localized strings were (re)loaded; carries the resources to bind to.</summary>
    public class LocalizedStringsChangedArgs : EventArgs
    {
        public LocalizedStringsChangedArgs(CustomResources resources)
        {
            Resources = resources;
        }

        public CustomResources Resources { get; private set; }
    }
}
