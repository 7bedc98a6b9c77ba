// Stand-in for Telerik.Windows.Controls.StyleManager and Theme: setting the application theme merges
// the theme's resource dictionary (its Source) into the application's resources.
using System;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class Theme
    {
        public Uri Source { get; set; }
    }

    public static class StyleManager
    {
        private static Theme applicationTheme;
        private static ResourceDictionary mergedTheme;

        public static Theme ApplicationTheme
        {
            get { return applicationTheme; }
            set
            {
                applicationTheme = value;
                Application app = Application.Current;
                if (app == null)
                    return;
                if (mergedTheme != null)
                    app.Resources.MergedDictionaries.Remove(mergedTheme);
                mergedTheme = null;
                if (value != null && value.Source != null)
                {
                    mergedTheme = new ResourceDictionary { Source = value.Source };
                    app.Resources.MergedDictionaries.Add(mergedTheme);
                }
            }
        }
    }
}
