/*
 * Assigns a control the Style keyed by type TBaseClass from the first merged application
 * dictionary holding that key, leaving the style unchanged if there is none or the value isn't a
 * Style.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4.Helpers
{
  public class StyleHelper
  {
    public static void SetStyle<TBaseClass>(Control control)
    {
      var styleDict = (from r in Application.Current.Resources.MergedDictionaries where r.Contains(typeof (TBaseClass)) select r).FirstOrDefault();
      if (styleDict != null && styleDict[typeof (TBaseClass)] is Style)
      {
        control.Style = (Style) styleDict[typeof (TBaseClass)];
      }
    }
  }
}
