using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.Settings.Interop;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;
using UiPath;
// Older generation of the client, left out of the build (OLDER_SCREEN_SCRAPER_CLIENT is never
// defined): it calls ScreenScraperOptionsFactory.Create(ValueCollection), .Native and .Fulltext,
// which the factory in ScreenScraperSDK/ no longer has, and their option presets are not in the
// tree. The ScreenScraperSDK/ client is built. The extractor and culture map below are built.
#if OLDER_SCREEN_SCRAPER_CLIENT
namespace RalviVik.Desktop.SmartConnect.Grabber
{
	public class ScreenScraperClient
	{
		/// <summary>
		/// This is static, so every client shares it. Each constructor call replaces it, and the
		/// options of the most recently built client apply to all clients.
		/// </summary>
		private static ValueCollection optionsCollection;
		private readonly IntPtr hWnd;
		private RECT rootRect;
		public ScreenScraperClient(IntPtr hWnd) : this(hWnd, null)
		{
		}
		public ScreenScraperClient(IntPtr hWnd, ValueCollection options)
		{
			this.hWnd = hWnd;
			optionsCollection = options;
			// Screen coordinates of the window. Negative left or top is clamped to 0, so the
			// origin that text boxes are measured from never lies left of or above the screen
			// edge.
			UserAPI.GetWindowRect(hWnd, out rootRect);
			if (rootRect.left < 0)
			{
				rootRect.left = 0;
			}
			if (rootRect.top < 0)
			{
				rootRect.top = 0;
			}
		}
		/// <summary>
		/// Falls back to the native preset when no options were supplied.
		/// </summary>
		private UiScrapeOptions CreateScrapeOptions()
		{
			UiScrapeOptions uiScrapeOptions;
			if (optionsCollection != null)
			{
				uiScrapeOptions = ScreenScraperOptionsFactory.Create(optionsCollection);
			}
			else
			{
				uiScrapeOptions = ScreenScraperOptionsFactory.Native;
			}
			return uiScrapeOptions;
		}
		public Textshot GetNative()
		{
			var ie9Handle = this.hWnd;
			// When this is true, ie9Handle holds the handle that is actually scraped instead of the
			// handle passed to the constructor.
			bool isIE9 = AppIdentifier.IsIE9(this.hWnd, out ie9Handle);
			var textshot = new Textshot
			{
				StringBoxes = new ObservableCollection<StringBox>()
			};
			UiNode uiNode = null;
			if (isIE9)
			{
				uiNode = ScreenScraperClient.GetUiNodeFromWindowHandle(ie9Handle);
			}
			else
			{
				uiNode = ScreenScraperClient.GetUiNodeFromWindowHandle(this.hWnd);
			}
			UiScrapeOptions scrapeOptions = this.CreateScrapeOptions();
			UiScrapeResult scrapeResult = uiNode.Scrape(scrapeOptions);
			textshot = this.CreateScreenshot(scrapeResult);
			return textshot;
		}
		public string GetScreenScraperPlainText()
		{
			var uiNode = ScreenScraperClient.GetUiNodeFromWindowHandle(this.hWnd);
			var options = ScreenScraperOptionsFactory.Create(optionsCollection);
			var scrapeResult = uiNode.Scrape(options);
			return scrapeResult.text;
		}
		private Textshot CreateScreenshot(UiScrapeResult scrapeResult)
		{
			var textshot = new Textshot
			{
				StringBoxes = new ObservableCollection<StringBox>()
			};
			if (scrapeResult != null && scrapeResult.textInfo != null)
			{
				foreach (UiTextInfo inf in scrapeResult.textInfo)
				{
					textshot.StringBoxes.Add(new StringBox
					{
						BoundingBox = new DWRectangle
						{
							Height = inf.rectangle.height,
							Left = inf.rectangle.left - (double)this.rootRect.left,
							Top = inf.rectangle.top - (double)this.rootRect.top,
							Width = inf.rectangle.width
						},
						CharacterWidths = this.GetLetterWidth(inf.text),
						Text = inf.text
					});
				}
			}
			return textshot;
		}
		/// <summary>
		/// Produces one "0" per character, separated by single spaces. For example, "abc" gives "0
		/// 0 0". A null or empty word gives an empty string.
		/// </summary>
		private string GetLetterWidth(string word)
		{
			if (!string.IsNullOrEmpty(word))
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (char c in word.ToCharArray())
				{
					stringBuilder.Append("0 ");
				}
				return stringBuilder.ToString().Trim();
			}
			return string.Empty;
		}
		public string[] GetNativeContent()
		{
			StringBuilder nativeContent = ScreenScraperClient.GetNativeContent(this.hWnd);
			return GrabbingTools.SplitWords(nativeContent.ToString());
		}
		public string GetNativeContentString()
		{
			return ScreenScraperClient.GetNativeContent(this.hWnd).ToString();
		}
		private static UiNode GetUiNodeFromWindowHandle(IntPtr hwnd)
		{
			var uiWindow = UiFactory.Instance.NewUiWindow();
			uiWindow.hWnd = (int)hwnd;
			var uiNode = UiFactory.Instance.NewUiNode();
			uiNode.FromWindow(uiWindow);
			return uiNode;
		}
		private static void AddNativeContentOfSingleWindow(StringBuilder sb, IntPtr hWnd)
		{
			var uiNode = ScreenScraperClient.GetUiNodeFromWindowHandle(hWnd);
			var options = ScreenScraperOptionsFactory.Fulltext;
			var scrapeResult = uiNode.Scrape(options);
			sb.Append(scrapeResult.text);
		}
		public static StringBuilder GetNativeContent(IntPtr hWndRoot)
		{
			GrabbingTools.GetWindowProcessId(hWndRoot);
			(from hWnd in WindowsHelper.GetDescendantWindows(hWndRoot)
			 where GrabbingTools.GetWindowProcessId(hWnd) != System.Diagnostics.Process.GetCurrentProcess().Id
			 select hWnd).ToArray<IntPtr>();
			var stringBuilder = new StringBuilder();
			ScreenScraperClient.AddNativeContentOfSingleWindow(stringBuilder, hWndRoot);
			return stringBuilder;
		}
		public Textshot GetTextshotByOcr(bool useInternalCorrection)
		{
			Textshot textshot = null;
			var uiNode = ScreenScraperClient.GetUiNodeFromWindowHandle(this.hWnd);
			var options = ScreenScraperOptionsFactory.Create(optionsCollection);
			var scrapeResult = uiNode.Scrape(options);
			textshot = this.CreateScreenshot(scrapeResult);
			return textshot;
		}
		/// <summary>
		/// True only when y starts exactly where x ends on the same line. Both boxes need equal Top
		/// and Height. For example, x with Left 10 and Width 20 matches y with Left 30.
		/// </summary>
		private static bool AreClose(StringBox x, StringBox y)
		{
			var boundingBox = x.BoundingBox;
			var boundingBox2 = y.BoundingBox;
			var left = boundingBox2.Left - boundingBox.Left;
			return boundingBox.Top == boundingBox2.Top && boundingBox.Height == boundingBox2.Height && (left > 0.0 && left == boundingBox.Width);
		}
	}
}
#endif
namespace RalviVik.Desktop.SmartConnect.Grabber
{
	public class ScreenScrapingFilesExtractor
	{
		private static String seed = "seed 0";

		/// <summary>
		/// Extracts the archive next to itself. Files that already exist are left untouched, so a
		/// partly extracted folder is completed rather than overwritten.
		/// </summary>
		public static void UnZipFile(string InputPathOfZipFile)
		{
			string targetFolder = Path.GetDirectoryName(InputPathOfZipFile);
			using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(InputPathOfZipFile)))
			{
				ZipEntry nextEntry;
				while ((nextEntry = zipInputStream.GetNextEntry()) != null)
				{
					if (nextEntry.IsFile)
					{
						// Entries with an empty name are skipped.
						if (nextEntry.Name != "")
						{
							string path = targetFolder + "\\" + nextEntry.Name;
							if (!File.Exists(path))
							{
								// Zip entry names use '/' as the separator, so it is converted to
								// '\' before the path is used.
								path = path.Replace("/", "\\");
								FileInfo fileInfo = new FileInfo(path);
								if (!Directory.Exists(fileInfo.DirectoryName))
								{
									Directory.CreateDirectory(fileInfo.DirectoryName);
								}
								using (FileStream fileStream = File.Create(fileInfo.FullName))
								{
									int bytesRead = 2048;
									byte[] buffer = new byte[2048];
									while (true)
									{
										// Copies the entry in 2048-byte chunks until Read returns
										// 0, which marks the end of the current entry.
										bytesRead = zipInputStream.Read(buffer, 0, buffer.Length);
										if (bytesRead <= 0)
										{
											break;
										}
										fileStream.Write(buffer, 0, bytesRead);
									}
									fileStream.Close();
								}
							}
						}
					}
					else if (nextEntry.IsDirectory)
					{
						string directoryPath = targetFolder + "\\" + nextEntry.Name;
						if (!Directory.Exists(directoryPath))
						{
							Directory.CreateDirectory(directoryPath);
						}
					}
				}
				zipInputStream.Close();
			}
		}

		/// <summary>
		/// The version file holds seed plus the assembly's full name. Any change to either one, or
		/// a missing file, triggers extraction again.
		/// </summary>
		public void ExtractIfNeeded()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			Uri baseUri = new Uri(executingAssembly.CodeBase, UriKind.Absolute);
			string versionFile = new Uri(baseUri, "Deskperience.Version.txt").LocalPath;
			string assemblyVersion = seed + executingAssembly.FullName;
			if (!File.Exists(versionFile) || assemblyVersion != File.ReadAllText(versionFile))
			{
				ScreenScrapingFilesExtractor.UnZipFile(new Uri(baseUri, "Deskperience.zip").LocalPath);
				// Written only after unzipping returns. If extraction throws, the marker stays
				// stale and the next call tries again.
				File.WriteAllText(versionFile, assemblyVersion);
			}
		}
	}
}
namespace RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK
{
	public class ScreenScraperOCRCultureMap
	{
		private readonly Dictionary<String, String> cultureOCRDuctionaryMap = new Dictionary<String, String>();
        public ScreenScraperOCRCultureMap()
		{
			Init();
		}

		/// <summary>
		/// Only an exact match on the current culture name is used, with no fallback to the neutral
		/// culture. For example, "fr" maps to "fra" but "fr-FR" gives "". An empty result means no
		/// mapping exists.
		/// </summary>
		public String GetOcrLanguageByCulture()
		{
			String Culture = CultureInfo.CurrentCulture.Name;
			if (!cultureOCRDuctionaryMap.ContainsKey(Culture))
			{
				return "";
			}
			else
				return cultureOCRDuctionaryMap[Culture];
		}
		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so each culture name may appear only once
		/// here.
		/// </summary>
		private void Init()
		{
			cultureOCRDuctionaryMap.Add("en", "eng");
			cultureOCRDuctionaryMap.Add("en-AU","eng");
			cultureOCRDuctionaryMap.Add("en-BZ","eng");
			cultureOCRDuctionaryMap.Add("en-CA","eng");
			cultureOCRDuctionaryMap.Add("en-CB","eng");
			cultureOCRDuctionaryMap.Add("en-IE","eng");
			cultureOCRDuctionaryMap.Add("en-JM","eng");
			cultureOCRDuctionaryMap.Add("en-NZ","eng");
			cultureOCRDuctionaryMap.Add("en-PH","eng");
			cultureOCRDuctionaryMap.Add("en-ZA","eng");
			cultureOCRDuctionaryMap.Add("en-TT","eng");
			cultureOCRDuctionaryMap.Add("en-GB","eng");
			cultureOCRDuctionaryMap.Add("en-US","eng");
			cultureOCRDuctionaryMap.Add("en-ZW","eng");
			cultureOCRDuctionaryMap.Add("da","dan");
			cultureOCRDuctionaryMap.Add("de","deu");
			cultureOCRDuctionaryMap.Add("de-AT","deu");
			cultureOCRDuctionaryMap.Add("de-DE","deu");
			cultureOCRDuctionaryMap.Add("de-LI","deu");
			cultureOCRDuctionaryMap.Add("de-LU","deu");
			cultureOCRDuctionaryMap.Add("de-CH","deu");
			cultureOCRDuctionaryMap.Add("el","ell");
			cultureOCRDuctionaryMap.Add("fi","fin");
			cultureOCRDuctionaryMap.Add("fr","fra");
			cultureOCRDuctionaryMap.Add("hu","hun");
			cultureOCRDuctionaryMap.Add("id","ind");
			cultureOCRDuctionaryMap.Add("ja","jpn");
			cultureOCRDuctionaryMap.Add("ko","kor");
			cultureOCRDuctionaryMap.Add("lv","lav");
			cultureOCRDuctionaryMap.Add("nl","nld");
			cultureOCRDuctionaryMap.Add("no","nor");
			cultureOCRDuctionaryMap.Add("pl","pol");
			cultureOCRDuctionaryMap.Add("pl-PL","pol");
			cultureOCRDuctionaryMap.Add("pt","por");
			cultureOCRDuctionaryMap.Add("pt-BR","por");
			cultureOCRDuctionaryMap.Add("pt-PT","por");
			cultureOCRDuctionaryMap.Add("ro","ron");
			cultureOCRDuctionaryMap.Add("ro-RO","ron");
			cultureOCRDuctionaryMap.Add("ru","rus");
			cultureOCRDuctionaryMap.Add("ru-RU","rus");
			cultureOCRDuctionaryMap.Add("sk","slk");
			cultureOCRDuctionaryMap.Add("sl","slv");
			cultureOCRDuctionaryMap.Add("es","spa");
			cultureOCRDuctionaryMap.Add("sr-SP-Latn","srp");
			cultureOCRDuctionaryMap.Add("sv","swe");
			cultureOCRDuctionaryMap.Add("sv-FI","swe");
			cultureOCRDuctionaryMap.Add("sv-SE","swe");
			cultureOCRDuctionaryMap.Add("tr","tur");
			cultureOCRDuctionaryMap.Add("tr-TR","tur");
			cultureOCRDuctionaryMap.Add("uk","ukr");
			cultureOCRDuctionaryMap.Add("uk-UA","ukr");
			cultureOCRDuctionaryMap.Add("vi","vie");
			cultureOCRDuctionaryMap.Add("vi-VN","vie");
		}
	}
}




// Older generation, left out as the client above: these grabbers use that client (in the SDK
// namespace the name binds to the newer client, whose members they do not fit).
#if OLDER_SCREEN_SCRAPER_CLIENT
namespace RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK
{
	public class ScreenScraperSDKAutomatic : IGrabber
	{
		private ValueCollection optionCollection;
		public ScreenScraperSDKAutomatic(ValueCollection options)
		{
			this.optionCollection = options;
		}
		public ScreenScraperSDKAutomatic() : this(null)
		{			
		}
		#region IGrabber Members
		/// <summary>
		/// Scrapes the window twice: once for positioned boxes and once for full text through the
		/// static path.
		/// </summary>
		public TextshotResult GetTextShot(IntPtr hWndRoot)
		{
			ScreenScraperClient screenScraperClient = new ScreenScraperClient(hWndRoot, optionCollection);
			return new TextshotResult
			{
				Textshot = screenScraperClient.GetNative(),
				PlainText = screenScraperClient.GetNativeContentString()
			};
		}

		#endregion
	}

	public class ScreenScraperSDKFullText : IGrabber
	{
		private ValueCollection inputOptions;
		public ScreenScraperSDKFullText(ValueCollection options)
		{
			inputOptions = options;
		}
		public ScreenScraperSDKFullText() : this(null)
		{
		}
		#region IGrabber Members

		/// <summary>
		/// Only PlainText is filled in. Textshot is left unset.
		/// </summary>
		public TextshotResult GetTextShot(IntPtr hWndRoot)
		{
			var result = new TextshotResult();
			var client = new ScreenScraperClient(hWndRoot, inputOptions);
			result.PlainText = client.GetScreenScraperPlainText();
			return result;
		}

		#endregion
	}
}

namespace RalviVik.Desktop.SmartConnect.Grabber
{
	public class ScreenScrapperNativeGrabber : IGrabber
	{
		private ValueCollection scrapeOptions;
		public ScreenScrapperNativeGrabber()
		{
			scrapeOptions = null;
		}
        public ScreenScrapperNativeGrabber(ValueCollection scrapeOptions)
        {
            this.scrapeOptions = scrapeOptions;
        }
		#region IGrabber Members
		/// <summary>
		/// Boxes from the root come back relative to the root's clamped origin. Child boxes are
		/// shifted below to match that frame.
		/// </summary>
		public TextshotResult GetTextShot(IntPtr hWndRoot)
		{
			Textshot textshot = GetNativeTextshotOfSingleWindow(hWndRoot);
			RECT rootRect;
			UserAPI.GetWindowRect(hWndRoot,out rootRect);
			// This clamping must match the clamping in the ScreenScraperClient constructor.
			// Otherwise the child offsets would not line up with the root's boxes.
			if (rootRect.left < 0)
			{
				rootRect.left = 0;
			}
			if (rootRect.top < 0)
			{
				rootRect.top = 0;
			}
			IntPtr hWndOut = hWndRoot;
			if (AppIdentifier.IsIE9(hWndRoot, out hWndOut))
			{
				// In the IE9 case only the root scrape is returned, and child windows are not
				// merged.
				return new TextshotResult { Textshot = textshot };
			}
			else
			{
				// Windows owned by the current process are excluded from the descendant list.
				IntPtr[] allHwndsInProcess = (from hWnd in WindowsHelper.GetDescendantWindows(hWndRoot)
											  where GrabbingTools.GetWindowProcessId(hWnd) != Process.GetCurrentProcess().Id
											  select hWnd).ToArray();
				// Each ancestor is scraped at most once, even when several descendants share it.
				// The root is seeded here so it is never scraped a second time.
				HashSet<IntPtr> assignedWindows = new HashSet<IntPtr>();
				assignedWindows.Add(hWndRoot);
				foreach(IntPtr hWnd in allHwndsInProcess.ToArray())
				{
					IntPtr hWndAnchestor = GrabbingTools.GetAnchestorInSameProcess(hWnd, hWndRoot);
					if (!assignedWindows.Contains(hWndAnchestor))
					{
						assignedWindows.Add(hWndAnchestor);
						Textshot childTextshotFraction = GetNativeTextshotOfSingleWindow(hWndAnchestor);
						RECT childInRoot;
						UserAPI.GetWindowRect(hWndAnchestor, out childInRoot);
						// Child boxes are already relative to the child window, so adding the
						// child's offset moves them into the root's frame. For example, a child at
						// left 250 under a root at left 200 gives dx 50, so a box at 10 ends up at
						// 60.
						int handleDx = childInRoot.left - rootRect.left;
						int handleDy = childInRoot.top - rootRect.top;
						foreach (StringBox stringBox in childTextshotFraction.StringBoxes)
						{
							stringBox.BoundingBox.Left += handleDx;
							stringBox.BoundingBox.Top += handleDy;
							textshot.StringBoxes.Add(stringBox);
						}
					}
				}
			}
			return new TextshotResult { Textshot = textshot };
		}
		private Textshot GetNativeTextshotOfSingleWindow(IntPtr hWnd)
		{
			ScreenScraperClient client = null;
			client = new ScreenScraperClient(hWnd, scrapeOptions);
			return client.GetNative();
		}
		#endregion
	}
}
#endif
