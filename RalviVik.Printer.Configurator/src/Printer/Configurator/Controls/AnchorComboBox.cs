/*
 * A combo box that applies a shared ComboBox style when constructed and disables the container of
 * any item whose runtime type is named SystemElementVM and whose ElementType reads as Splitter.
 * Such items still appear in the list but cannot be chosen.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Printer.Configurator.ViewModel;
using Telerik.Windows.Controls.Input;

using RalviVik.Silverlight.Controls4.Helpers;

namespace RalviVik.Printer.Configurator.Controls
{
    public class AnchorComboBox : ComboBox
    {

        #region Constructors
        public AnchorComboBox()
        {
            StyleHelper.SetStyle<ComboBox>(this);
        }
        #endregion

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            Type type = item.GetType();
            if (type.Name.Equals("SystemElementVM"))
            {
                // The ElementType value is read by reflection and both sides are compared as text,
                // so the enum member is matched through its name.
                if (type.GetProperty("ElementType").GetValue(item, null).ToString().Equals(RalviVik.Printer.Configurator.ViewModel.GraphicalEditor.ElementNodeType.Splitter.ToString()))
                {
                    ComboBoxItem comboItem = element as ComboBoxItem;
                    if(comboItem != null){comboItem.IsEnabled = false;}
                }
            }
            base.PrepareContainerForItemOverride(element, item);
        }
    }

}
