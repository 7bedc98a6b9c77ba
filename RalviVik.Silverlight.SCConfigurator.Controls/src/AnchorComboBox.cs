/*
 * Combo box that disables some placeholder entries. While each item container is prepared, an item
 * whose runtime type is named EmptyElementVM and whose AType property reads AnchorType.None gets a
 * disabled ComboBoxItem, so it is listed but cannot be picked.
 */
using System;
using RalviVik.Silverlight.Controls4.Helpers;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public class AnchorComboBox : System.Windows.Controls.ComboBox
    {
        public AnchorComboBox()
        {
            StyleHelper.SetStyle<System.Windows.Controls.ComboBox>(this);
        }

        protected override void PrepareContainerForItemOverride(System.Windows.DependencyObject element, object item)
        {
            var itemType = item.GetType();

            // Matches on the simple type name and reads AType through reflection, so the item type
            // need not be referenced here; && short-circuits, so reflection runs only for items
            // with that name.
            if (itemType.Name.Equals("EmptyElementVM") && ((WAFServices.DataContracts.SmartConnect.AnchorType)itemType.GetProperty("AType").GetValue(item, null))
                          == WAFServices.DataContracts.SmartConnect.AnchorType.None)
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
