/*
 * Runs an interactive capture on the dispatcher thread. The user picks a window, an extraction
 * engine is assessed or chosen, a screenshot with optional text is taken, and the user confirms it
 * or asks to retake it. CaptureWindow runs RunCaptureOperation synchronously through the
 * dispatcher and returns the captureResult field as the operation left it.
 * UserDidNotRespondException and any other exception are stored in the result's Exception property
 * instead of propagating, and other exceptions are also logged.
 */
using System;
using System.Collections.Generic;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Properties;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Wpf.Controls;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
	public class CaptureWizard : IWindowCapturer
	{
		static ILogger logger = Logger.GetLogger(typeof(CaptureWizard));

		/// <summary>
		/// When null, the engine is assessed from the clicked window. Once it is set, either by the
		/// constructor or by the user's choice, it is kept for later loop passes and later calls.
		/// </summary>
		private ExtractionEngine? engine;
		/// <summary>
		/// Passed unchanged to MakeScreenshot and may be null.
		/// </summary>
		private readonly Dictionary<string, string> scrapeOptions;
		private CaptureResult captureResult;

		/// <summary>
		/// Leaves the engine unset, so it is assessed from whichever window the user clicks.
		/// </summary>
		public CaptureWizard():this(null, null)
		{
		}

		public CaptureWizard(ExtractionEngine? engine, Dictionary<string, string> options)
		{
			this.engine = engine;
			this.scrapeOptions = options;
		}

		private void RunCaptureOperation()
		{
			try
			{
				// The loop repeats only when the confirmation dialog is declined with
				// MakeScreenshotAgain set.
				var criterionToMakeAnotherScreenshot = true;
				while (criterionToMakeAnotherScreenshot == true)
				{
				  criterionToMakeAnotherScreenshot = false;

				  var clickedWindowHandle = IntPtr.Zero;

				 using (
				        var captureWindowSelector =
				                new CaptureWindowSelector(ApplicationHolder.HookHandler.GetHookHandlerView()))
				  {
				     captureWindowSelector.Title = Resources.MessageBoxTitle.ToUpper();
				     bool? result = captureWindowSelector.ShowDialog();

				     // A dialog closed without a user answer becomes an exception stored in the
				     // result. A plain cancel (false or null) returns without producing a result.
				     if (captureWindowSelector.DidUserRespond == false)
				          throw new UserDidNotRespondException();

				     if (result == false || result == null)
				          return;

                         clickedWindowHandle = captureWindowSelector.ClickedWindowHandle;
                   }

				
				// Assessment runs only when no engine is known. An unknown target application lets
				// the user pick an engine, with the assessor's guess offered.
				if(!engine.HasValue)
					try
					{
						engine = ApplicationHolder.ExtractionEngineAssessor.Assess(clickedWindowHandle);
					}
					catch (TargetApplicationUnknownException ex)
					{
						var selectorDialog = new ExtractionEngineSelector(ex.HasGuess, ex.EngineGuess);
                            var window = CreateExtractionEngineWindow(selectorDialog);
                            bool? result = window.ShowDialog();

						if (result == true)
						{
							engine = selectorDialog.Result;
						}

						if (selectorDialog.DidUserRespond == false)
							throw new UserDidNotRespondException();
					}
				
				// The engine is still unset when the user closed the selector without choosing, so
				// the capture ends here.
				if(!engine.HasValue)
					return;

				// ClipboardOnly skips text extraction, and MakeScreenshot then returns an empty
				// Textshot and empty plain text.
				var includeTextshot = engine.Value != ExtractionEngine.ClipboardOnly;
				var screenshot = FixedWindowCapturer.MakeScreenshot(clickedWindowHandle, engine.Value, includeTextshot, scrapeOptions);

				var captureDialog = new CaptureWindowConfirmationDialog(screenshot);
                var captureWindow = CreateCaptureWindow(captureDialog);
                bool? response = captureWindow.ShowDialog();

				// Only a confirmed screenshot becomes the result, stamped with the engine used. A
				// decline either reruns the loop or ends with no result.
				if (response == true)
				{
					captureResult = screenshot;
					captureResult.Engine = engine.Value;
				}
				else
				  {
				     criterionToMakeAnotherScreenshot = captureDialog.MakeScreenshotAgain;
                     }

				// This is checked after the response, so a screenshot that was already accepted
				// still gets the exception attached.
				if (captureDialog.DidUserRespond == false)
				     throw new UserDidNotRespondException();
                 }

			}
			catch (UserDidNotRespondException doesNotMatter)
			{
				// An empty result is created so the exception has a carrier. An already accepted
				// screenshot keeps its data alongside the exception.
				if (captureResult == null)
					captureResult = new CaptureResult();
				captureResult.Exception = doesNotMatter;
			}
			catch (Exception exception)
			{
				logger.Error("Exception caught during window capturing.", exception);
				if (captureResult == null)
					captureResult = new CaptureResult();
				captureResult.Exception = exception;
			}
		}

		/// <summary>
		/// Engine selector window: fixed width 400, height sized to its content with a 200 minimum,
		/// not resizable, always on top.
		/// </summary>
		private DWWindow CreateExtractionEngineWindow(ExtractionEngineSelector selectorDialog)
		{
			var dwWindow = new DWWindow();
			dwWindow.Title = Resources.MessageBoxTitle.ToUpper();
			dwWindow.Topmost = true;
			dwWindow.ResizeMode = System.Windows.ResizeMode.NoResize;
			dwWindow.ShowInTaskbar = false;
			dwWindow.IsMovable = true;
			dwWindow.IsMinimizable = false;
			dwWindow.Content = selectorDialog;
			dwWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
			dwWindow.Width = 400.0;
			dwWindow.MinHeight = 200.0;
			dwWindow.SizeToContent = System.Windows.SizeToContent.Height;
			return dwWindow;
		}
		/// <summary>
		/// Confirmation window: resizable with a grip, 600 by 400, with a minimum of 450 by 300.
		/// </summary>
		private DWWindow CreateCaptureWindow(CaptureWindowConfirmationDialog captureDialog)
		{
			var dwWindow = new DWWindow();
			dwWindow.Title = Resources.MessageBoxTitle.ToUpper();
			dwWindow.Topmost = true;
			dwWindow.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
			dwWindow.ShowInTaskbar = false;
			dwWindow.IsMovable = true;
			dwWindow.IsMinimizable = false;
			dwWindow.Content = captureDialog;
			dwWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
			dwWindow.Width = 600.0;
			dwWindow.MinWidth = 450.0;
			dwWindow.Height = 400.0;
			dwWindow.MinHeight = 300.0;
			return dwWindow;
		}
		private void ShowCaptureWindowConfirmationDialog(CaptureResult captureResult)
		{
		}

		/// <summary>
		/// Dispatcher.Invoke blocks until RunCaptureOperation finishes, so the field is set before
		/// it is returned.
		/// </summary>
		public CaptureResult CaptureWindow()
		{
			var dispatcher = ApplicationHolder.RetrieveDispatcher();
			dispatcher.Invoke(new Action(RunCaptureOperation));
			return captureResult;
		}
	}
}
