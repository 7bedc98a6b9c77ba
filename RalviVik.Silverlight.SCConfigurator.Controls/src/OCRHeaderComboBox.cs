/*
 * EnhancedComboBox variant that disables the containers of OCRHeaderWrapper items whose
 * ComboBoxItemType is Splitter, so those entries stay visible but cannot be selected.
 */
using System;
using RalviVik.Silverlight.Controls4.Helpers;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public class OCRHeaderComboBox : RalviVik.Silverlight.Controls4.EnhancedComboBox
    {
        public OCRHeaderComboBox()
        {
            StyleHelper.SetStyle<System.Windows.Controls.ComboBox>(this);
        }

        protected override void PrepareContainerForItemOverride(System.Windows.DependencyObject element, object item)
        {
            System.Type itemType = item.GetType();

            // ComboBoxItemType is read through reflection only after a match on the simple type
            // name; && keeps reflection off every other item.
            if (itemType.Name.Equals("OCRHeaderWrapper") && ((OCRComboBoxItemType)itemType.GetProperty("ComboBoxItemType").GetValue(item, null)) == OCRComboBoxItemType.Splitter)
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
