/*
 * Wraps a store dialog header, optionally paired with a file cabinet name, for binding, and builds
 * a display Name from both. The one-argument constructor chains to the two-argument one with an
 * empty cabinet name. Both setters raise a notification only on a real change.
 */
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Wrappers {
	public class StoreDialogVM : VM {

		#region Properties

		public const string FCNamePropertyName = "FCName";
		public const string ModelPropertyName = "Model";
		private DialogHeader model;

		#endregion

		#region Constructor
		
		public StoreDialogVM( DialogHeader _sdHeader ) : this( _sdHeader, "" ) {
		}

		private string fcName = "";
         public StoreDialogVM(DialogHeader _sdHeader, string _fcName)
         {
             Model = _sdHeader;
             FCName = _fcName;
         }
		#endregion

		#region Public Properties

		public string FCName {
			get {
				return fcName;
			}

			set {
				if( fcName == value ) {
					return;
				}

				fcName = value;
				RaisePropertyChanged( FCNamePropertyName );
			}
		}

		public DialogHeader Model {
			get {
				return model;
			}

			set {
				if( model == value ) {
					return;
				}

				model = value;
				RaisePropertyChanged( ModelPropertyName );
			}
		}

		public string Name {
			get {
				// With no header there is nothing to show, so Name is empty.
				if( Model == null ) {
					return "";
				}
				if( string.IsNullOrEmpty( FCName ) ) {
					return Model.Name;
				}
				// With header name Invoices and FCName Archive this gives "Invoices (for
				// Archive)"; a null or empty FCName takes the branch above and shows only the
				// header name.
				return string.Format( "{0} (for {1})", Model.Name, FCName );
			}
		}

		#endregion
	}
}
