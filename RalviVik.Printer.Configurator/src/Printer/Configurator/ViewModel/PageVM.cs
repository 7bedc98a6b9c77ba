/*
 * Base class for page view-models that turns navigation messages into per-page hooks and supplies
 * overridable defaults. Each page registers for navigation messages tokened with its own runtime
 * type and dispatches them to OnNavigatedTo or OnNavigatedOut. The default OnNavigatedTo refreshes
 * properties marked with NavigationNotify. The class also offers a shared check that prompts for a
 * missing sample document on editor pages, and a loader for embedded resource images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config.Extensions;
using GalaSoft.MvvmLight.Messaging;


namespace RalviVik.Printer.Configurator.ViewModel
{
	public abstract class PageVM : VM
	{
		#region Constructors

		public PageVM(MainViewModel mainVM)
		{
			this.Main = mainVM;
		}


		#endregion Constructors

        #region Overriden Methods

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            // The token is the page's runtime type, so each page receives only the navigation
            // messages sent for its own type.
            Messenger.Default.Register<NavArgs>(
                    this,
                    base.GetType(),
                    OnNavigated);
        }
        public override void Cleanup()
        {
            Messenger.Default.Unregister<NavArgs>(
                this,
                OnNavigated);

            base.Cleanup();
        }
        private void OnNavigated(NavArgs e)
        {
            // Directions other than To and From are ignored.
            switch (e.Direction)
            {
                case NavDirection.To:
                    this.OnNavigatedTo(e.EventArgs);
                    return;
                case NavDirection.From:
                    this.OnNavigatedOut(e.EventArgs);
                    return;
            }
        }

        /// <summary>
        /// Returns an empty list unless a page overrides it.
        /// </summary>
        internal virtual IEnumerable<PCElementBaseVM> WrapElements(IList elementList)
        {
            return new List<PCElementBaseVM>();
        }

		protected virtual void OnNavigatedOut(NavigationEventArgs navigationEventArgs)
		{
		}

		/// <summary>
		/// Reflection finds public properties with NavigationNotify set to true, including
		/// inherited attributes, and raises PropertyChanged for each. Bindings on those properties
		/// are therefore reread every time the page is shown.
		/// </summary>
		protected virtual void OnNavigatedTo(NavigationEventArgs e)
		{
			System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
			List<string> fireProps = new List<string>();
            props.ForEach(i =>
                {
                    var customAttr = i.GetCustomAttributes(typeof(NavigationNotifyAttribute), true).FirstOrDefault() as NavigationNotifyAttribute;
                    if (customAttr != null && customAttr.Notify)
                    {
                        fireProps.Add(i.Name);
                    }
                });

			fireProps.ForEach(i => { RaisePropertyChanged(i); });
		}

		#endregion Overriden Methods

		#region Public Methods

		/// <summary>
		/// The default has nothing to save, so it reports success at once and hands back the tag.
		/// Overrides must call the callback themselves.
		/// </summary>
		public virtual void FlushChanges(Action<bool, object> callback, FlushType type, object tag)
		{
			callback(true, tag);
		}

		public virtual bool ValidateNavigatingOut()
		{
			return true;
		}

		protected void CheckForMissingSampleDocument()
		{
			EmbeddedFile doc = this.Main.CurrentConfiguration.Model.GetSampleDocument();
			// Acts only when the configuration has no sample document or its data is missing, and
			// only if a rendering service is available.
			if ((doc == null || doc.Data == null)
				&& Locator.DocRenderingService != null)
			{
				// A mode that requires a sample document prompts on every check. Otherwise the
				// prompt appears once per configuration.
				if (Locator.CurrentMode.Config.IsSampleDocumentRequired || (Locator.Main.MissingSampleDocDlgShownForCurrentConfiguration == false))
				{
					EditorModel editorModel = null;

					// Only the four editor page types supply an editor model, so any other page
					// shows no dialog.
					if (this is IndexingBaseVM)
					{
						editorModel = (this as IndexingBaseVM).EditorModel;
					}
					else if (this is SeparationVM)
					{
						editorModel = (this as SeparationVM).EditorModel;
					}
					else if (this is IdentificationVM)
					{
						editorModel = (this as IdentificationVM).EditorModel;
					}
					else if (this is OverlayVM)
					{
						editorModel = (this as OverlayVM).EditorModel;
					}

					if (editorModel != null)
					{
						// The flag is set before the dialog is shown. The editor model's handler
						// is passed in as the dialog's close callback.
						Locator.Main.MissingSampleDocDlgShownForCurrentConfiguration = true;

						MissingSampleDocDlgVM dlgVM;

						dlgVM = new MissingSampleDocDlgVM(true, editorModel.OnMissingSampleDocDlgClosed);
						Locator.DialogService.ShowMissingSampleDocDlg(dlgVM);
					}
				}
			}
		}

		#endregion Public Methods

		#region Properties

		public MainViewModel Main
		{
			get { return this._main; }
			set
			{
				if (this._main == value)
					return;

				this._main = value;
				RaisePropertyChanged(MainPropertyName);
			}
		}

		#endregion Properties

        protected byte[] LoadImageFromResources(string relativeUri)
        {
            var assemblyName = "RalviVik.Printer.Configurator";
            // Builds a relative resource URI of the form assembly;component/path, so relativeUri
            // must be relative to this assembly's root. The whole stream is read into one array.
            var stream = System.Windows.Application.GetResourceStream(new Uri(String.Format("{0};component/{1}", assemblyName, relativeUri), UriKind.Relative));
            var reader = new System.IO.BinaryReader(stream.Stream);
            var bytes = reader.ReadBytes((int)stream.Stream.Length);
            reader.Close();
            return bytes;
        }




		/// <summary>
		/// The <see cref="Main" /> property's name.
		/// </summary>
		public const string MainPropertyName = "Main";

		private MainViewModel _main = null;
	}
}
