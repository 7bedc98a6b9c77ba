/*
 * Defines two option enums: smart-button presentation as text or icon, and window matching by
 * title recognition or wildcards.
 */
#region Using Directives

using System.Windows;


#endregion

namespace RalviVik.Silverlight.SCConfigurator.Infrastructure
{
     public enum SmartButtonPresentation
    {
        UseText,
        UseIcon
    }

     
   
    public enum WindowMatchType
    {
        UseTitleRecognition,
        UseWildcards
    }


}
