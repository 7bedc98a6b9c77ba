/*
 * Captures a window without user interaction. MakeScreenshot grabs the window bitmap and, when
 * asked, runs a grabber for the engine to get structured and plain text. CaptureWizard also calls
 * the static method, while the instance form uses the handle and engine fixed at construction and
 * no scrape options.
 */
using System;
using System.Collections.Generic;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
	public class FixedWindowCapturer : IWindowCapturer
	{
		private IntPtr hWnd;
		private ExtractionEngine engine;
		private bool engineDependentTextshot;

		/// <summary>
		/// Defaults to including text extraction.
		/// </summary>
		public FixedWindowCapturer(IntPtr hWnd, ExtractionEngine engine)
			: this(hWnd, engine, true)
		{
		}

		public FixedWindowCapturer(IntPtr hWnd, ExtractionEngine engine, bool engineDependentTextshot)
		{
			this.hWnd = hWnd;
			this.engine = engine;
			this.engineDependentTextshot = engineDependentTextshot;
		}

		public static CaptureResult MakeScreenshot(IntPtr hwnd, ExtractionEngine engine, bool includeTextShot, Dictionary<string, string> scrapeOptions)
		{
		  
			var result = new CaptureResult
			{
				HWnd = hwnd,
				Bitmap = ScreenShotHelper.CaptureWindow(hwnd,500)
			};
			
			if (includeTextShot)
			{
				// The grabber gets a delegate that returns the bitmap already captured, rather
				// than capturing again.
				var grabber = NativeGrabberFactory.Default.Create(engine, ()=> result.Bitmap, scrapeOptions, ApplicationHolder.OcrFacade);
				var textshotResult = grabber.GetTextShot(hwnd);
				result.Textshot = textshotResult.Textshot;
				result.PlaintText = textshotResult.PlainText;
			}
			else
			{
				// Without text extraction, callers still get non-null text fields.
				result.Textshot = new Textshot();
				result.PlaintText = string.Empty;
			}

			return result;
		}

		CaptureResult IWindowCapturer.CaptureWindow()
		{
			return MakeScreenshot(hWnd, engine, engineDependentTextshot,null);
		}
	}
}
