/*
 * Wraps a ColumnCellLayoutType value for display and turns it into a localized name. MultiRow,
 * SingleRowBottom and SingleRowTop each map to their own resource key, and every other value falls
 * back to the undefined-layout label.
 */
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ColumnLayoutTypeVM
    {
        private ColumnCellLayoutType layoutType;

        public ColumnLayoutTypeVM(ColumnCellLayoutType layoutType)
        {
            this.layoutType = layoutType;
        }

        public ColumnCellLayoutType LayoutType 
        {
            get { return this.layoutType; }
        }

        public string Name
        {
            get
            {
                switch(LayoutType)
                {
                    case ColumnCellLayoutType.MultiRow:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_colLayoutMultiRow");
                    case ColumnCellLayoutType.SingleRowBottom:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_colLayoutSingleRowBottom");
                    case ColumnCellLayoutType.SingleRowTop:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_colLayoutSingleRowTop");
                    // Reached by any enum value other than the three above, including an integer
                    // cast to ColumnCellLayoutType that has no named member.
                    default:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_colLayoutUndefined");
                }
            }
        }
    }
}
