/*
 * Event data that carries the LanguageModel of a language change, fixed at construction.
 */
using System;

namespace RalviVik.Silverlight.Controls4
{
    public class LanguageChangedEventArgs : EventArgs
    {
    	public LanguageChangedEventArgs(LanguageModel model)
        {
            LanguageModel = model;
        }

        public LanguageModel LanguageModel { get; private set; }
    }
}
