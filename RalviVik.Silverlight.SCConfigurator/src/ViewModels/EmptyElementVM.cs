/*
 * A view model for an element with no element type that stands for one corner anchor, whose
 * displayed name is a localized corner label picked by its anchor type. The one-argument
 * constructor starts with no anchor, which gives an empty name.
 */
using System.Windows.Controls;

using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices.DataContracts.SmartConnect;


using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
	public class EmptyElementVM : SCElementVM {
		#region Properties

		AnchorType m_AType;
		public AnchorType AType {
			get { return m_AType; }
			set {
				m_AType = value;
				OnPropertyChanged("AType");
			}
		}

		#endregion

		#region Constructors
		public EmptyElementVM(NodeType type) : this(type, AnchorType.None) { }

		public EmptyElementVM(NodeType type, AnchorType aType) : base(type) {
			AType = aType; 
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Always None, so these elements report no element type of their own.
		/// </summary>
		public override ElementType ElementType
		{
			get { return ElementType.None; }
		}
		public override string VMType {
			get {
				return this.GetType().Name;
			}
		}

		/// <summary>
		/// Each read looks the label up again in the language handler; AnchorType.None or any value
		/// not listed gives an empty string.
		/// </summary>
		public override string Name
		{
			get
			{
				switch (AType)
				{
					case AnchorType.TopLeft:
						return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtUpperLeftCorner");

					case AnchorType.TopRight:
						return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtUpperRightCorner");

					case AnchorType.BottomLeft:
						return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtLowerLeftCorner");

					case AnchorType.BottomRight:
						return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtLowerRightCorner");

					default:
						return string.Empty;
				}
			}
			// Writes are ignored, since the name comes only from the anchor type.
			set { }
		}
		#endregion
	}
}
