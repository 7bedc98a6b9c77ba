/*
 * Combo box that disables the container of any CultureWrapper item marked IsSplitter, so such
 * entries stay in the list but cannot be selected.
 */
using System;
using RalviVik.Silverlight.Controls4.Helpers;

namespace RalviVik.Silverlight.SCConfigurator.Controls.CustomComboBoxes
{
    public class CulturesComboBox : System.Windows.Controls.ComboBox
    {
        public CulturesComboBox()
        {
            StyleHelper.SetStyle<System.Windows.Controls.ComboBox>(this);
        }

        protected override void PrepareContainerForItemOverride(System.Windows.DependencyObject element, object item)
        {
            System.Type itemType = item.GetType();

            // The type-name test comes first, so the direct cast runs only on items named
            // CultureWrapper.
            if (itemType.Name.Equals("CultureWrapper") && ((RalviVik.Silverlight.Common.CultureWrapper)item).IsSplitter)
            {
                var cbi = element as System.Windows.Controls.ComboBoxItem;
                if (cbi != null)
                {
                    cbi.IsEnabled = false;
                }
            }

            // The base preparation runs for every item, disabled or not.
            base.PrepareContainerForItemOverride(element, item);
        }
    }
}
