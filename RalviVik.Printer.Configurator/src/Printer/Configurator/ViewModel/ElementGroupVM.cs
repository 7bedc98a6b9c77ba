/*
 * Item-group view model that accepts only ItemGroups of Element type; everything else it shows or
 * does is inherited from ItemGroupVM.
 */
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.Common;
using System;
using RalviVik.Printer.Configurator.Helpers;
using System.Windows;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ElementGroupVM : ItemGroupVM
    {
        public ElementGroupVM(ItemGroup itemGroup, ItemGroupVM parent, RecognizeActConfig recActCfg)
            : base(itemGroup, parent, recActCfg)
        {
            // The check runs after the base constructor, so an ItemGroup of any other
            // ItemGroupType is rejected with an ArgumentException whose message names that type.
            if (itemGroup.GroupType != ItemGroupType.Element)
            {
                throw new ArgumentException("ElementGroupVM cannot be constructed from an ItemGroup of type " + itemGroup.GroupType);
            }
        }
    }
}
