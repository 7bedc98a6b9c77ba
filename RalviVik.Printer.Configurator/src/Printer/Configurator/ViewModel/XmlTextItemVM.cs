/*
 * Wraps an XmlTextItem for display by handing it to the XmlItemVM base with the default
 * DWFieldType, keeping a typed reference, and supplying a fixed font icon and a localized tooltip.
 */
using System;
using Telerik.Windows.Controls;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows;
namespace RalviVik.Printer.Configurator.ViewModel
{
	public class XmlTextItemVM : XmlItemVM
	{
		private XmlTextItem wrappedXmlTextItem;
		public XmlTextItemVM(XmlTextItem xmlTextItem, ItemGroupVM parent, RecognizeActConfig recActCfg)
			: base(xmlTextItem, parent, recActCfg, default(DWFieldType))
		{
			wrappedXmlTextItem = xmlTextItem;
		}

		public XmlTextItem WrappedXmlTextItem
		{
			get { return wrappedXmlTextItem; }
		}

		#region Overriden properties
		public override string FontIcon
		{
			get
			{
				// Builds the glyph from code point 0xF031; the returned string holds just that one
				// character.
				char imageChar = Convert.ToChar(0xF031);

				return Convert.ToString(imageChar);
			}
		}

		public override Visibility FontIconVisibility
		{
			get { return Visibility.Visible; }
		}

		public override string FontIconTooltip
		{
			// The tooltip is looked up through the app's localization on every get rather than
			// cached.
			get { return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_TextIconTooltip"); }
		}
		#endregion
	}
}
