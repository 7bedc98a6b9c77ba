/*
 * Shows an XML item of date type in the configurator tree. The constructor passes DWFieldType.Date
 * to XmlItemVM and keeps a typed reference to the item. The overrides supply a glyph string, a
 * localized tooltip and an icon visibility that is always Visible.
 */
using System;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class XmlDateItemVM : XmlItemVM
    {
        private readonly XmlDateItem wrappedXmlDateItem;

        public XmlDateItemVM(XmlDateItem xmlDateItem, ItemGroupVM parent, RecognizeActConfig recActCfg)
          : base(xmlDateItem, parent, recActCfg, DWFieldType.Date)
        {
            // This is stored next to the base's XmlItem field so callers can read the
            // date-specific type without a cast.
            this.wrappedXmlDateItem = xmlDateItem;
        }

        public XmlDateItem WrappedXmlDateItem
        {
            get { return this.wrappedXmlDateItem; }
        }

    
        public override string FontIcon
        {
            get
            {
                // The glyph comes from a numeric code point. Convert.ToChar accepts only 0 to
                // 65535, and Convert.ToString then turns the char into a one-character string.
                Char GERepresent = Convert.ToChar(61555);
                return Convert.ToString(GERepresent);
            }
        }

        public override string FontIconTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_DateIconTooltip");
            }
        }

        public override Visibility FontIconVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }


    }
}
