/*
 * The menu part of DropDownButton, a Button that only supplies its own default style key.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{

    public class DropDownButtonMenu : Button
    {
        public DropDownButtonMenu()
            : base()
        {
            DefaultStyleKey = typeof(DropDownButtonMenu);
        }
    }
}
