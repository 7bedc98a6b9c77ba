/*
 * Shows an XML item of integer type. The constructor passes DWFieldType.Integer to XmlItemVM and
 * keeps a typed reference to the item. Unlike the date item, it collapses the font icon and shows
 * the numeric icon, while still supplying a glyph string and a localized tooltip.
 */
using RalviVik.Jobs.Config;
using System.Windows;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class XmlNumericItemVM : XmlItemVM
    {
        private readonly XmlNumericItem wrappedXmlNumericItem;
        public XmlNumericItemVM(XmlNumericItem xmlNumericItem, ItemGroupVM parent, RecognizeActConfig recActCfg)
            : base(xmlNumericItem, parent, recActCfg, DWFieldType.Integer)
        {
            this.wrappedXmlNumericItem = xmlNumericItem;
        }

        public XmlNumericItem WrappedXmlNumericItem
        {
            get { return this.wrappedXmlNumericItem; }
        }

        public override string FontIcon
        {
            // A fixed one-character escape. FontIconVisibility collapses it, so the numeric icon
            // is what shows for this item.
            get { return "\uf01c"; }
        }

        public override Visibility FontIconVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public override string FontIconTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_NumericIconTooltip");
            }
        }

        public override Visibility NumericIconVisibility
        {
            get
            {
              return Visibility.Visible;
            }
        }
    }
}
