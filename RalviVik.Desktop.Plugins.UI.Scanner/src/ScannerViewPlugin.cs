using System;
using System.Threading;
using RalviVik.Desktop.CaptureService.Client;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Desktop.Scan.Help;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
	using RalviVik.Help;
	using System.Windows.Controls;

	[ViewPlugin(Id = "Scanner", Order = 1, IsApp = true)]
	public class ScannerViewPlugin : BaseViewPlugin
	{
		// The page built last, which OnUnloaded de-initializes.
		private ScanPreviewPageM pageModel;
		private ScanPreviewPageVM pageViewModel;

        static ScannerViewPlugin()
        {
            BaseViewPlugin.logger = Logger.GetLogger(typeof(ScannerViewPlugin));
            
			// Resource lookups follow the culture of the thread that first touches this type.
			Resources.Culture =  Thread.CurrentThread.CurrentCulture;
        }

		/// <summary>
		/// Gets the main view of the plugin to be rendered in the main tab container 
		/// of the client app.
		/// </summary>
		protected override Control MainViewSection
		{
			get
			{
				// A new model and view are built on every access, after making sure the capture
				// service host runs. A failure there is only logged, so the view is still
				// returned.
				EnsureCaptureServiceHost();

				pageModel = new ScanPreviewPageM();
				pageViewModel = new ScanPreviewPageVM(pageModel) { FrameworkFacade = FrameworkFacade };
				var view = new ScanPreviewPageV { DataContext = pageViewModel };
				return view;
			}
		}

		/// <summary>
		/// Gets the label of the plugin.
		/// </summary>
		public override string Label
		{
			get
			{
				return Resources.ScanLabel;
			}
		}

		/// <summary>
		/// Gets the icon content (Unicode code) of the plugin.
		/// </summary>
		public override string Icon
		{
			get
			{
				// The icon is given as a hexadecimal code point, without any prefix.
				return "e603";
			}
		}

		/// <summary>
		/// Show the help for the plugin.
		/// </summary>
		public override void ShowHelp()
		{
			base.ShowHelp(Topics.Desktop_Scan, Resources.MessageBoxTitle);
		}

		/// <summary>
		/// Called when the plugin page is unloaded in the client app.
		/// </summary>
		protected override void OnUnloaded()
		{
			base.OnUnloaded();
			// The closed page's models stop following the capture service and the scan templates.
			pageModel.DeInitialize();
			pageViewModel.ScanControlVM.DeInitialize();
			// Drops the resolved capture service client, so the next access to MainViewSection
			// resolves a new one.
			CaptureServiceFacadeSingleton.Clear();
		}

		private static void EnsureCaptureServiceHost()
		{
			try
			{
				ServiceHostManagerSingleton.Instance.EnsureService();
				ICaptureServiceClient client = ServiceHostManagerSingleton.Instance.CreateClient();
				CaptureServiceFacadeSingleton.Resolve(client);
			}
			catch (Exception ex)
			{
				logger.Error("Starting CaptureServiceHost failed.", ex);
			}
		}
	}
}
