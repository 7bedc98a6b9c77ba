/*
 * Wraps one TextRuleOperands value for binding: the setter raises a change notification only when
 * the value really changes, and Name returns the localized text for the current value.
 */
using GalaSoft.MvvmLight;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Wrappers {
	public class OperandWrapper : ViewModelBase {

		#region Properties

		public const string OperandPropertyName = "Operand";
		private TextRuleOperands _operand = default( TextRuleOperands );

		#endregion

		#region Constructor

		public OperandWrapper( TextRuleOperands _textOperandValue ) {
			Operand = _textOperandValue;
		}

		#endregion

		#region Public Properties

		public TextRuleOperands Operand {
			get {
				return _operand;
			}

			set {
				if( _operand == value ) {
					return;
				}

				_operand = value;
				RaisePropertyChanged( OperandPropertyName );
			}
		}

		public string Name {
            get {
                // The key joins the enum's type name with the member name, so a member named X is
                // looked up as DWPC_Enum_TextRuleOperands_X.
                string key = string.Format( "DWPC_Enum_{0}_{1}", Operand.GetType().Name, Operand.ToString() );
                return App.Instance.Localization.GetLocalizedString( key );
            }
		}

		#endregion

	}
}
