/*
 * Captures a target window through the injected capturer and returns either an image sample with
 * diagnostic details or plain text. Both public entry points go through WorkImpl, which minimizes
 * the current foreground window before capture and brings it back to the front afterward, even
 * when capture throws. For an image, the bitmap is PNG-encoded and combined with window geometry,
 * DPI, details of the current process and its environment variables, details of the captured
 * window's owning process read from a helper executable's XML output, and the system font
 * smoothing settings. A failure in the helper step is only logged; other failures propagate to the
 * caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
	public class WindowCaptureWorker
	{
		#region Fields

		private static readonly ILogger logger = Logger.GetLogger(typeof(WindowCaptureWorker));
		/// <summary>
		/// Shared by all instances and used only to parse the helper process's output.
		/// </summary>
		private static readonly XmlSerializer processInformationSerializer = new XmlSerializer(typeof(ProcessInformation));
		private readonly IWindowCapturer form;
		/// <summary>
		/// Plugin directory, filled on the first GetPluginPath call and then shared by all
		/// instances.
		/// </summary>
		private static string pluginPath;

		#endregion

		#region Constructor

		public WindowCaptureWorker(IWindowCapturer frm)
		{
			form = frm;
		}

		#endregion

		#region Work

		/// <summary>
		/// The window that is foreground on entry is the one minimized and later restored, so focus
		/// returns to it; the finally block runs when the factory throws or returns null too.
		/// </summary>
		private T WorkImpl<T>(Func<T> resultFactory)
		{
			// SV-1110: After clone, it may happen that the SmartConnect window is overlapped by the window to grab.
			// Never grab a window with an overlapping window.
			var hwndForeground = UserAPI.GetForegroundWindow();
			try
			{
				// Minimizing it keeps that window from overlapping the window being grabbed.
				UserAPI.ShowWindow(hwndForeground, UserAPI.ShowWindowCommands.SW_MINIMIZE); // minimize window to free desktop
				return resultFactory();
			}
			finally
			{
				WindowHelper.BringWindowToFront(hwndForeground);
			}
		}

		public FaceSampleEx Work()
		{
			return WorkImpl(() => GetFaceSample());
		}

		public string WorkForText()
		{
			return WorkImpl(() => GetPlainText());
		}

		/// <summary>
		/// Returns null when the capturer yields no result, and rethrows any exception the capturer
		/// stored in the result.
		/// </summary>
		private FaceSampleEx GetFaceSample()
		{
			var captureResult = form.CaptureWindow();

			if (captureResult != null)
			{
				if (captureResult.Exception != null)
				{
					throw captureResult.Exception;
				}

				var ms = new MemoryStream();
				// Runs before the bitmap is saved, so a null Bitmap raises its ArgumentException
				// here instead of failing at Save.
				var sample = CollectScreenshotInformation(captureResult);

				captureResult.Bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

				// The Specified flags mark Height and Width as present alongside the PNG bytes.
				sample.Image = new DWImage
				{
					Format = RalviVik.WAFServices.DataContracts.Common.ImageFormat.png,
					Height = (uint)captureResult.Bitmap.Height,
					Width = (uint)captureResult.Bitmap.Width,
					HeightSpecified = true,
					WidthSpecified = true,
					Data = ms.ToArray()
				};

				return new FaceSampleEx
				{
					FaceSample = sample,
					ExtractionEngine = captureResult.Engine
				};
			}

			return null;
		}

		/// <summary>
		/// Unlike GetFaceSample, a stored capture exception is not checked here; only a null result
		/// maps to null.
		/// </summary>
		private string GetPlainText()
		{
			var captureResult = form.CaptureWindow();

			return captureResult != null
					   ? captureResult.PlaintText
					   : null;
		}

		#endregion

		/// <summary>
		/// Creates a ProcessInformation object from the specified process.
		/// </summary>
		public static ProcessInformation CreateProcessInfo(Process p)
		{
			// Used here for the current process; the remote process details arrive as XML of this
			// same type from the helper executable.
			return new ProcessInformation
			{
				OSVersionString = Environment.OSVersion.VersionString,
				ApplicationDescription = p.MainModule.FileVersionInfo.FileDescription,
				ApplicationImageName = p.MainModule.FileName,
				ApplicationModuleName = p.MainModule.ModuleName,
				ApplicationMainWindowTitle = p.MainWindowTitle,
				ApplicationVersionString = p.MainModule.FileVersionInfo.FileVersion
			};
		}

		private static string GetPluginPath()
		{
			if (string.IsNullOrEmpty(pluginPath))
			{
				pluginPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
			}

			return pluginPath;
		}

		#region Collect Screenshot Info

		private static FaceSample CollectScreenshotInformation(CaptureResult captureResult)
		{
			if (captureResult == null)
			{
				throw new ArgumentException("CaptureResult must not be null");
			}

			if (captureResult.Exception != null)
			{
				throw captureResult.Exception;
			}

			if (captureResult.Bitmap == null)
			{
				throw new ArgumentException("CaptureResult.Bitmap must not be null");
			}

			var windowInformation = WindowInformation.Create(captureResult.HWnd);
			// Width and height are derived from the edges, e.g. left 10 and right 810 give a width
			// of 800.
			var cr = windowInformation.ClientArea;

			var sample = new FaceSample
			{
				RecordingDateSpecified = true,
				RecordingDate = DateTime.Now,
				FontSmoothing = new FontSmoothing(),
				Guid = Guid.NewGuid(),
				RecognizedTitle = windowInformation.Title,
				HorizontalResolutionDpi = (uint)captureResult.Bitmap.HorizontalResolution,
				VerticalResolutionDpi = (uint)captureResult.Bitmap.VerticalResolution,
				ClientArea = new DWRectangle
				{
					Height = cr.bottom - cr.top,
					Left = cr.left,
					Top = cr.top,
					Width = cr.right - cr.left
				},
				Textshot = captureResult.Textshot,

				#region SmartConnectProcessInfo (of current process)

				SmartConnectProcessInfo = CreateProcessInfo(Process.GetCurrentProcess()),

				#endregion
			};
			// Every environment variable of this process is copied as a Name/Value pair.
			var envVars = from env in Environment.GetEnvironmentVariables().OfType<DictionaryEntry>()
						  select new KeyValuePair
						  {
							  Name = env.Key.ToString(),
							  Value = env.Value.ToString()
						  };

			sample.SmartConnectProcessInfo.Environment = new ObservableCollection<KeyValuePair>(envVars);

			#region RemoteProcessInfo

			try
			{
				// The process id owning the captured window is passed to the helper as its only
				// argument.
				UserAPI.GetWindowThreadProcessId(captureResult.HWnd, out long pId);

				// SV-1244: add PID parameter
				var processStartInfo = new ProcessStartInfo(Path.Combine(GetPluginPath(), "RalviVik.Desktop.SmartConnect.PDC.exe"), pId.ToString())
				{
					// Shell execution must be off for standard output to be redirected.
					UseShellExecute = false,
					RedirectStandardOutput = true,
					StandardOutputEncoding = Encoding.UTF8,
					CreateNoWindow = true,
				};

				using (var process = Process.Start(processStartInfo))
				{
					// Blocks until the helper closes its output, so the whole XML document is read
					// before parsing.
					var output = process.StandardOutput.ReadToEnd();
					// The reader prohibits DTDs and has no resolver while parsing the helper's
					// output.
					sample.RemoteProcessInfo = (ProcessInformation)processInformationSerializer.Deserialize(XmlReader.Create(new StringReader(output), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
				}
			}
			catch (Exception ex)
			{
				// Any failure in starting, reading or parsing is logged and leaves
				// RemoteProcessInfo unset, so the sample is still returned.
				logger.Error(string.Format("Exception message: {0}", ex.Message), ex);
			}

			#endregion

			#region Font Smoothing

			// One variable is reused by all three queries; each call overwrites it before it is
			// read.
			int param = 0;

			// Is font smoothing activated?
			UserAPI.SystemParametersInfo((uint)UserAPI.SPI.SPI_GETFONTSMOOTHING, 0, ref param, 0);
			sample.FontSmoothing.Enabled = (param != 0);

			// What contrast is defined?
			UserAPI.SystemParametersInfo((uint)UserAPI.SPI.SPI_GETFONTSMOOTHINGCONTRAST, 0, ref param, 0);
			sample.FontSmoothing.Contrast = (uint)param;

			// What antialiasing type is defined?
			UserAPI.SystemParametersInfo((uint)UserAPI.SPI.SPI_GETFONTSMOOTHINGTYPE, 0, ref param, 0);
			// Stays Unknown when the value matches neither known smoothing type.
			sample.FontSmoothing.FontSmoothingType = FontSmoothingType.Unknown;
			switch ((uint)param)
			{
				case (uint)UserAPI.FE_FONTSMOOTHINGCLEARTYPE:
					sample.FontSmoothing.FontSmoothingType = FontSmoothingType.ClearType;
					break;

				case (uint)UserAPI.FE_FONTSMOOTHINGSTANDARD:
					sample.FontSmoothing.FontSmoothingType = FontSmoothingType.Standard;
					break;
			}

			#endregion

			return sample;
		}

		#endregion
	}
}
