/*
 * Runs OCR on in-memory images through a service client and turns the results into positioned
 * character or word boxes. Both public recognize methods share one pipeline. It optionally loads
 * an OCR template by id, opens the image as a document on a new client, and then lets a worker
 * function fetch lines or words and build the boxes. ExtractRegionsWithOcr uses the character path
 * once per distinct settings id and takes each zone's text from those shared boxes. Failures
 * surface as RecognitionException or, in ExtractRegionsWithOcr, as error messages on each affected
 * zone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.Logging;
using RalviVik.OCR.Services;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
	public class OCRFacade : IOCRFacade
	{
		private static ILogger logger = Logger.GetLogger(typeof(OCRFacade));
		private IServiceClientFactory<IService> ocrServiceClientFactory;
		private IConnectionManager connectionManager;

		public OCRFacade(IServiceClientFactory<IService> ocrServiceClientFactory, IConnectionManager connectionManager)
		{
			this.ocrServiceClientFactory = ocrServiceClientFactory;
			this.connectionManager = connectionManager;
		}

		/// <summary>
		/// Walks a line left to right, yielding one box per character. Each box starts at the
		/// running left edge, takes its width from CharWidths and uses the line's top and height.
		/// The edge then advances by that width plus the matching gap, so Rect.Left 10 with widths
		/// "5 6" and gaps "2 0" gives boxes at 10 (width 5) and 17 (width 6). Both lists need at
		/// least as many integers as Chars has, and parsing only happens when the sequence is
		/// enumerated.
		/// </summary>
		private static IEnumerable<CharacterBox> FromLine(Line line)
		{
			int left = line.Rect.Left;
			string[] widthStrings = line.CharWidths.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string[] gapStrings = line.CharGaps.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int[] widths = widthStrings.Select<string, int>((string w) => int.Parse(w)).ToArray<int>();
			int[] gaps = gapStrings.Select<string, int>((string w) => int.Parse(w)).ToArray<int>();
			for (int i = 0; i < line.Chars.Length; i++)
			{
				int width = widths[i];
				CharacterBox characterBox = new CharacterBox();
				characterBox.BoundingBox = new DWRectangle()
				{
					Left = (double)left,
					Width = (double)width,
					Top = (double)line.Rect.Top,
					Height = (double)line.Rect.Height
				};
				characterBox.Letter = line.Chars[i];
				yield return characterBox;
				left = left + (width + gaps[i]);
			}
		}

		public CharacterBox[] RegognizeCharacterBoxesFromImage(byte[] img, Guid ocrSettingsId)
		{
			return this.RegognizeStringBoxesFromImage<CharacterBox>(img, ocrSettingsId, new Func<IService, Guid, ZoneSettings[], IEnumerable<CharacterBox>>((IService serviceClient, Guid id, ZoneSettings[] settings) =>
			{
				return OCRFacade.GetCharacters(serviceClient, id, settings);
			}));
		}

		public StringBox[] RegognizeWordsFromImage(byte[] img, Guid ocrSettingsId)
		{
			return this.RegognizeStringBoxesFromImage<StringBox>(img, ocrSettingsId, new Func<IService, Guid, ZoneSettings[], IEnumerable<StringBox>>((IService serviceClient, Guid id, ZoneSettings[] settings) =>
			{
				return OCRFacade.GetStringBoxes(serviceClient, id, settings);
			}));
		}

		/// <summary>
		/// The service call runs immediately, but the character boxes are produced only when the
		/// result is enumerated.
		/// </summary>
		private static IEnumerable<CharacterBox> GetCharacters(IService ocrClient, Guid docid, ZoneSettings[] zoneSettings)
		{
			ResultLinesDocument linesOfOpenDocument = ocrClient.GetLinesOfOpenDocument(docid, zoneSettings);
			IEnumerable<Line> lines = 
				from zone in linesOfOpenDocument.ResultZones
				from line in zone.Lines
				select line;
			IEnumerable<CharacterBox> characterBoxes = 
				from line in lines
				from c in OCRFacade.FromLine(line)
				select c;
			return characterBoxes;
		}

		/// <summary>
		/// Ampersand is replaced first so the ampersands added by the later entity replacements are
		/// not escaped again; "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c".
		/// </summary>
		private static string Escape(string stringToBeEscaped)
		{
			string str = stringToBeEscaped.Replace("&", "&amp;");
			str = str.Replace("\"", "&quot;");
			str = str.Replace("<", "&lt;");
			str = str.Replace(">", "&gt;");
			str = str.Replace("'", "&apos;");
			return str;
		}

		private static IEnumerable<StringBox> GetStringBoxes(IService ocrClient, Guid docid, ZoneSettings[] zoneSettings)
		{
			ResultWordsDocument wordsOfOpenDocument = ocrClient.GetWordsOfOpenDocument(docid, zoneSettings);
			IEnumerable<ResultWord> resultWords = 
				from zone in wordsOfOpenDocument.ResultZones
				from result in zone.ResultWords
				select result;
			// Each word box keeps the word's left, width and height but moves its top up by its
			// height: Top 120 with Height 20 gives a box whose Top is 100. The text is trimmed
			// before it is escaped.
			IEnumerable<StringBox> stringBoxes = 
				from a in 
					from wd in resultWords
					select new { wd, rect = wd.Rectangle }
				select new { a, r = new DWRectangle()
				{
					Left = (double)a.rect.Left,
					Top = (double)(a.rect.Top - a.rect.Height),
					Width = (double)a.rect.Width,
					Height = (double)a.rect.Height
				} } into a
				select new StringBox()
				{
					BoundingBox = a.r,
					Text = OCRFacade.Escape(a.a.wd.Text.Trim())
				};
			return stringBoxes;
		}

		/// <summary>
		/// With a non-empty ocrSettingsId, the first template the settings service returns is
		/// attached to the single zone, and no template raises RecognitionException. With
		/// Guid.Empty there is no lookup, and the zone keeps the settings from its constructor.
		/// ToArray runs inside the using block, so all lazy work ends before the document is
		/// disposed.
		/// </summary>
		private T[] RegognizeStringBoxesFromImage<T>(byte[] img, Guid ocrSettingsId, Func<IService, Guid, ZoneSettings[], IEnumerable<T>> workerFunc)
		{
			T[] boxes;
			ZoneSettings zoneSetting = new ZoneSettings(1, Rectangle.Empty, 1, null);
			try
			{
				if (ocrSettingsId != Guid.Empty)
				{
					OCRQuery ocrQuery = new OCRQuery()
					{
						Guid = new Guid?(ocrSettingsId)
					};
					OCRConfig ocrConfig = this.connectionManager.SettingsServiceClient.GetOCRTemplates(this.connectionManager.SettingServiceSession, ocrQuery).FirstOrDefault<OCRConfig>();
					if (ocrConfig == null)
					{
						throw new RecognitionException(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("CannotRetriveOcrSettings", new object[] { ocrSettingsId }));
					}
					zoneSetting.Settings = new RalviVik.OCR.Services.OCRSettings()
					{
						Settings = ocrConfig
					};
				}
				IService ocrClient = this.ocrServiceClientFactory.CreateService();
				using (BinaryDocument binaryDocument = new BinaryDocument())
				{
					binaryDocument.Content = img;
					Guid docId = ocrClient.OpenDocument(binaryDocument);
					ZoneSettings[] zoneSettings = new ZoneSettings[] { zoneSetting };
					boxes = workerFunc(ocrClient, docId, zoneSettings).ToArray<T>();
				}
			}
			catch (RecognitionException)
			{
				throw;
			}
			catch (Exception exception)
			{
				throw new RecognitionException(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("OcrReturnedError", new object[] { exception.Message }));
			}
			return boxes;
		}

		public IEnumerable<ContentGrabberResult> ExtractRegionsWithOcr(Bitmap bmp, ICollection<GrabberZoneInfo> regionsOcr)
		{
			IEnumerable<ContentGrabberResult> contentGrabberResults;
			// An empty collection returns at once, without encoding the bitmap or calling the
			// service.
			if (regionsOcr.Count == 0)
			{
				contentGrabberResults = new ContentGrabberResult[0];
			}
			else
			{
				byte[] pngBytes = null;
				using (MemoryStream memoryStream = new MemoryStream())
				{
					bmp.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
					pngBytes = memoryStream.ToArray();
				}
				// Zones are grouped by OCR settings id, so the bitmap is encoded as PNG once and
				// recognition runs once per distinct id rather than once per zone.
				IEnumerable<IGrouping<Guid, GrabberZoneInfo>> regionsBySettings = 
					from r in regionsOcr
					group r by r.SourceZoneDef.OCRSettingsGuid;
				List<ContentGrabberResult> groupResults = new List<ContentGrabberResult>(regionsOcr.Count);
				foreach (IGrouping<Guid, GrabberZoneInfo> settingsGroup in regionsBySettings)
				{
					Exception exception = null;
					CharacterBox[] characterBoxFromImage = null;
					// A failure is recorded instead of thrown so the other groups still run; every
					// zone of the failed group then gets an error message in place of text.
					try
					{
						characterBoxFromImage = this.RegognizeCharacterBoxesFromImage(pngBytes, settingsGroup.Key);
					}
					catch (Exception ex)
					{
						OCRFacade.logger.Warning("Character boxes could not be recognized from image.", new object[] { ex });
						exception = ex;
					}
					foreach (GrabberZoneInfo grabberZoneInfo in settingsGroup)
					{
						ContentGrabberResult contentGrabberResult = new ContentGrabberResult()
						{
							ZoneDef = grabberZoneInfo.SourceZoneDef,
							BoundingBox = grabberZoneInfo.Rectangle
						};
						groupResults.Add(contentGrabberResult);
						if (exception != null)
						{
							contentGrabberResult.Message = new ExecutionMessageType()
							{
								ObjectIdentifier = grabberZoneInfo.Zone.Guid.ToString(),
								ElementName = grabberZoneInfo.SourceZoneDef.Name,
								Severity = MessageSeverityType.Error,
								Text = new System.Collections.ObjectModel.ObservableCollection<string>()
								{
									exception.Message
								}
							};
							OCRFacade.logger.Error("Exception when retrieving character boxes", new object[] { exception });
						}
						else
						{
							contentGrabberResult.Text = TextshotUtilities.GetContentInBoundingBox(characterBoxFromImage, grabberZoneInfo.Rectangle);
							continue;
						}
					}
				}
				// Results are collected in group order, so they are matched back to the input
				// zones by SourceZoneDef.Guid to restore input order. Zones that share that guid
				// all receive the first result carrying it.
				contentGrabberResults = 
					(from t in regionsOcr.GroupJoin(groupResults, (GrabberZoneInfo inputItem) => inputItem.SourceZoneDef.Guid, (ContentGrabberResult resultItem) => resultItem.ZoneDef.Guid, (GrabberZoneInfo inputItem, IEnumerable<ContentGrabberResult> results) => results.FirstOrDefault<ContentGrabberResult>())
					select t).ToList<ContentGrabberResult>();
			}
			return contentGrabberResults;
		}
	}
}
