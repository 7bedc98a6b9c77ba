/*
 * Runs as one shared instance that takes concurrent calls, so the map of open documents and the
 * set of temporary files are guarded by locking openDocuments. A request either passes its
 * document inline, and WithFile hands the operation a path (a binary document is written to a
 * temporary file and deleted afterwards), or names a document opened earlier by id, whose path
 * OpenFile looks up until CloseDocuments removes it. Recognition goes through WithPageImage, which
 * renders one page frame, optionally cropped to a zone, to a temporary PNG for the engine. Words
 * moves the word boxes back into page coordinates, and Lines groups them into lines with
 * per-character widths and gaps. Every public operation except BeginShutDown and
 * RegisteredProviders runs inside Run, which logs a failure and rethrows it as a fault.
 */
namespace RalviVik.OCR.Services.ProviderService
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.Threading;
    using System.Xml.Linq;
    using OcrEngine;
    using RalviVik.Logging.Log4net;
    using RalviVik.Settings.Barcode;

    /// <summary>
    /// Recognizes documents with the OCR engine. Open documents are kept by id as files; a binary
    /// document is written to a temporary file. Page numbers count from 1; 0 also means the
    /// first page. Failures reach the caller as FaultException&lt;ExceptionInfo&gt;.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Service : IService
    {
        private const string Language = "eng";
        private static readonly ILogger logger = Logger.GetLogger(typeof(Service));
        /// <summary>
        /// Maps a document id to the file read for it; the lock on this dictionary also guards
        /// tempFiles.
        /// </summary>
        private readonly Dictionary<Guid, string> openDocuments = new Dictionary<Guid, string>();
        /// <summary>
        /// Paths that OpenDocument created; CloseDocuments deletes a document's file only when its
        /// path is found here.
        /// </summary>
        private readonly HashSet<string> tempFiles = new HashSet<string>();
        /// <summary>
        /// Set by InitProvider and reported by RegisteredProviders; it stays Guid.Empty until
        /// InitProvider runs.
        /// </summary>
        private Guid providerId;

        public void InitProvider(Guid id)
        {
            // Run needs a result, so the lambda returns 0, which is discarded; Run still logs a
            // failure and turns it into a fault.
            Run("InitProvider", () =>
            {
                logger.Info(string.Format("Provider {0} uses engine {1}.", id, Engine.Version()));
                this.providerId = id;
                return 0;
            });
        }

        public void BeginShutDown()
        {
            logger.Info("Provider shuts down.");
            // Exiting on a background thread after 500 ms lets this call return to the client
            // before Environment.Exit ends the process.
            new Thread(() => { Thread.Sleep(500); Environment.Exit(0); }) { IsBackground = true }.Start();
        }

        public ProviderInfo[] RegisteredProviders()
        {
            return new[] { new ProviderInfo { Id = this.providerId, Name = "Tesseract", IsDefaultProvider = true } };
        }

        public Guid OpenLocalDocument(LocalDocument document)
        {
            return Run("OpenLocalDocument", () =>
            {
                // Only existence is checked here; the file is read again on each later request, so
                // it must stay in place until it is closed.
                if (!File.Exists(document.FileName))
                {
                    throw new FileNotFoundException("Document not found.", document.FileName);
                }
                lock (this.openDocuments)
                {
                    // The indexer replaces the path when the id is already open instead of
                    // throwing.
                    this.openDocuments[document.Id] = document.FileName;
                }
                return document.Id;
            });
        }

        public Guid OpenDocument(BinaryDocument document)
        {
            return Run("OpenDocument", () =>
            {
                // An empty id gets a new Guid, so later calls must use the returned id.
                Guid id = document.Id == Guid.Empty ? Guid.NewGuid() : document.Id;
                // GetTempFileName creates an empty file; recording it in tempFiles lets
                // CloseDocuments delete it.
                string file = Path.GetTempFileName();
                File.WriteAllBytes(file, document.Content);
                lock (this.openDocuments)
                {
                    this.openDocuments[id] = file;
                    this.tempFiles.Add(file);
                }
                return id;
            });
        }

        public void CloseDocuments(Guid[] documenIds)
        {
            Run("CloseDocuments", () =>
            {
                lock (this.openDocuments)
                {
                    foreach (Guid id in documenIds)
                    {
                        string file;
                        // Ids that are not open are skipped; the file is deleted only when
                        // tempFiles held it, so a local document's file is kept.
                        if (this.openDocuments.TryGetValue(id, out file) && this.tempFiles.Remove(file))
                        {
                            File.Delete(file);
                        }
                        this.openDocuments.Remove(id);
                    }
                }
                return 0;
            });
        }

        public ResultTextDocument GetText(InputDocument document, ZoneSettings[] settings)
        {
            // The result takes the caller's document id; a binary document's temporary file exists
            // only while the lambda runs.
            return Run("GetText", () => WithFile(document, file => new ResultTextDocument(document.Id, this.TextZones(file, settings))));
        }

        public ResultTextDocument GetTextOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            // OpenFile throws InvalidOperationException for an id that is not open, and Run turns
            // this into a fault.
            return Run("GetTextOfOpenDocument", () => new ResultTextDocument(documentId, this.TextZones(this.OpenFile(documentId), settings)));
        }

        public ResultLinesDocument GetLines(InputDocument document, ZoneSettings[] settings)
        {
            return Run("GetLines", () => WithFile(document, file => new ResultLinesDocument(document.Id, this.LineZones(file, settings))));
        }

        public ResultLinesDocument GetLinesOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            return Run("GetLinesOfOpenDocument", () => new ResultLinesDocument(documentId, this.LineZones(this.OpenFile(documentId), settings)));
        }

        public ResultWordsDocument GetWords(InputDocument document, ZoneSettings[] settings)
        {
            return Run("GetWords", () => WithFile(document, file => new ResultWordsDocument(document.Id, this.WordZones(file, settings))));
        }

        public ResultWordsDocument GetWordsOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            return Run("GetWordsOfOpenDocument", () => new ResultWordsDocument(documentId, this.WordZones(this.OpenFile(documentId), settings)));
        }

        public ResultXmlText GetTextXml(InputDocument document, int pageNumber, OCRSettings settings)
        {
            // The three XML operations differ only in the text and barcode flags they pass to
            // Textshot.
            return Run("GetTextXml", () => WithFile(document, file => new ResultXmlText { Result = Textshot(file, pageNumber, true, false) }));
        }

        public ResultXmlText GetTextAndBarcodeXml(InputDocument document, int pageNumber, OCRSettings settings, BarcodeSettings barcodeSettings)
        {
            return Run("GetTextAndBarcodeXml", () => WithFile(document, file => new ResultXmlText { Result = Textshot(file, pageNumber, true, true) }));
        }

        public ResultXmlText GetBarcodeXml(InputDocument document, int pageNumber, BarcodeSettings settings)
        {
            return Run("GetBarcodeXml", () => WithFile(document, file => new ResultXmlText { Result = Textshot(file, pageNumber, false, true) }));
        }

        public EnhancementResult Enhance(InputDocument document, EnhanceSettings settings)
        {
            return Run("Enhance", () => WithFile(document, file =>
            {
                // The input is checked only when the caller supplies a hash, by comparing the
                // bytes of its SHA-256.
                if (settings.SHA256Hash != null && !Hash(file).SequenceEqual(settings.SHA256Hash))
                {
                    throw new InvalidDataException("The document does not match its hash.");
                }
                // A rotation of 90 or 180 maps to its own flip type, and any other nonzero value,
                // such as 270, rotates by 270.
                int rotation = settings.AutoRotate ? Engine.DetectRotation(file) : 0;
                // A generated target is not added to tempFiles, so CloseDocuments never deletes
                // it.
                string target = string.IsNullOrEmpty(settings.EnhancedFileName) ? Path.GetTempFileName() : settings.EnhancedFileName;
                using (var image = Image.FromFile(file))
                {
                    if (rotation != 0)
                    {
                        image.RotateFlip(rotation == 90 ? RotateFlipType.Rotate90FlipNone : rotation == 180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
                    }
                    // The output is written as PNG whatever the target's extension.
                    image.Save(target, ImageFormat.Png);
                }
                // The output hash is computed only when an input hash was given, and the content
                // is read back from disk only on request.
                return new EnhancementResult
                {
                    FileName = target,
                    Hash = settings.SHA256Hash == null ? null : Hash(target),
                    Content = settings.ReturnContent ? File.ReadAllBytes(target) : null
                };
            }));
        }

        private ResultTextZone[] TextZones(string file, ZoneSettings[] zones)
        {
            // Each zone is recognized on its own; its lines are joined with newlines, and the
            // words inside a line with single spaces.
            return zones.Select(z => new ResultTextZone
            {
                ZoneId = z.ZoneId,
                Text = string.Join(Environment.NewLine, Lines(Words(file, z.PageNumber, z.Rectangle)).Select(l => l.Text))
            }).ToArray();
        }

        private ResultLinesZone[] LineZones(string file, ZoneSettings[] zones)
        {
            return zones.Select(z => new ResultLinesZone { ZoneId = z.ZoneId, Lines = Lines(Words(file, z.PageNumber, z.Rectangle)).ToArray() }).ToArray();
        }

        private ResultWordsZone[] WordZones(string file, ZoneSettings[] zones)
        {
            // The word rectangle takes the box bottom as its Y: a box at Y 10 with height 20 is
            // reported at Y 30.
            return zones.Select(z => new ResultWordsZone
            {
                ZoneId = z.ZoneId,
                ResultWords = Words(file, z.PageNumber, z.Rectangle)
                    .Select(w => new ResultWord { Text = w.Text, Rectangle = new Rectangle(w.Box.X, w.Box.Bottom, w.Box.Width, w.Box.Height) })
                    .ToArray()
            }).ToArray();
        }

        private string OpenFile(Guid documentId)
        {
            lock (this.openDocuments)
            {
                string file;
                if (!this.openDocuments.TryGetValue(documentId, out file))
                {
                    throw new InvalidOperationException(string.Format("Document {0} is not open.", documentId));
                }
                return file;
            }
        }

        /// <summary>Words of a page or of a zone of it, in page coordinates.</summary>
        private static IList<EngineWord> Words(string file, int pageNumber, Rectangle zone)
        {
            // Engine boxes are relative to the cropped image, so the zone offset is added: a word
            // at (5, 7) in a zone at (100, 50) becomes (105, 57). An empty zone adds (0, 0).
            return WithPageImage(file, pageNumber, zone, image => Engine.RecognizeWords(image, Language)
                .Select(w => new EngineWord { Line = w.Line, Text = w.Text, Box = new Rectangle(w.Box.X + zone.X, w.Box.Y + zone.Y, w.Box.Width, w.Box.Height) })
                .ToList());
        }

        private static IEnumerable<Line> Lines(IList<EngineWord> words)
        {
            // Words are grouped by the engine's line number; GroupBy keeps lines in order of first
            // appearance and words in their input order.
            foreach (var group in words.GroupBy(w => w.Line))
            {
                var lineWords = group.ToList();
                var widths = new List<int>();
                var gaps = new List<int>();
                for (int i = 0; i < lineWords.Count; i++)
                {
                    var box = lineWords[i].Box;
                    int count = lineWords[i].Text.Length;
                    // The last word of a line uses its own right edge, so its trailing gap is 0.
                    int nextLeft = i + 1 < lineWords.Count ? lineWords[i + 1].Box.Left : box.Right;
                    for (int c = 0; c < count; c++)
                    {
                        // A word's width is split over its characters with integer division: width
                        // 10 over 3 characters gives edges 0, 3, 6 and 10, so widths 3, 3 and 4,
                        // which add up to the word width.
                        int left = box.Left + box.Width * c / count;
                        int right = box.Left + box.Width * (c + 1) / count;
                        widths.Add(right - left);
                        // Only a word's last character gets a gap, the distance to the next word's
                        // left edge, clamped to 0 when words overlap; a word with empty text adds
                        // no entries.
                        gaps.Add(c + 1 < count ? 0 : Math.Max(0, nextLeft - box.Right));
                    }
                }
                // A group from GroupBy is never empty, so Aggregate without a seed always has a
                // first box; the result is the bounding box of the line.
                var rect = lineWords.Select(w => w.Box).Aggregate(Rectangle.Union);
                yield return new Line
                {
                    Rect = rect,
                    Text = string.Join(" ", lineWords.Select(w => w.Text)),
                    Chars = string.Concat(lineWords.Select(w => w.Text)),
                    CharWidths = string.Join(" ", widths),
                    CharGaps = string.Join(" ", gaps)
                };
            }
        }

        /// <summary>The textshot XML of a page: its lines with their words, and its barcodes.</summary>
        private static XElement Textshot(string file, int pageNumber, bool text, bool barcodes)
        {
            return WithPageImage(file, pageNumber, Rectangle.Empty, image =>
            {
                // The attribute keeps the caller's page number, even 0, though WithPageImage reads
                // frame 0 for it.
                var page = new XElement("Page", new XAttribute("number", pageNumber));
                // Width and height come from the rendered PNG, that is, the selected page frame.
                using (var bitmap = Image.FromFile(image))
                {
                    page.Add(new XAttribute("width", bitmap.Width), new XAttribute("height", bitmap.Height));
                }
                if (text)
                {
                    // The zone is empty here, so line boxes are already in page coordinates.
                    foreach (var line in Lines(Engine.RecognizeWords(image, Language)))
                    {
                        page.Add(Box(new XElement("Line", line.Text), line.Rect));
                    }
                }
                var result = new XElement("Textshot", page);
                if (barcodes)
                {
                    // Barcodes become a sibling of Page under Textshot, each with its type, data
                    // and box.
                    result.Add(new XElement("Barcodes", Engine.ReadBarcodes(image).Select(b => Box(new XElement("Barcode", new XAttribute("type", b.Type), b.Data), b.Box))));
                }
                return result;
            });
        }

        private static XElement Box(XElement element, Rectangle box)
        {
            element.Add(new XAttribute("left", box.Left), new XAttribute("top", box.Top), new XAttribute("width", box.Width), new XAttribute("height", box.Height));
            return element;
        }

        /// <summary>Hands the page (cut to the zone unless it is empty) to the action as an image file.</summary>
        private static T WithPageImage<T>(string file, int pageNumber, Rectangle zone, Func<string, T> action)
        {
            // Page numbers 1, 0 and any negative number all select frame 0.
            int frame = Math.Max(0, pageNumber - 1);
            // A Guid name keeps concurrent calls from writing the same file.
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            try
            {
                using (var image = Image.FromFile(file))
                {
                    image.SelectActiveFrame(FrameDimension.Page, frame);
                    using (var bitmap = new Bitmap(image))
                    using (var page = zone.IsEmpty ? bitmap : bitmap.Clone(zone, bitmap.PixelFormat))
                    {
                        // The source image is disposed before the action runs, so the engine reads
                        // only the temporary PNG.
                        page.Save(temp, ImageFormat.Png);
                    }
                }
                // The finally block deletes the PNG even when the action throws.
                return action(temp);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>Hands the document to the action as a file; a binary document as a temporary one.</summary>
        private static T WithFile<T>(InputDocument document, Func<string, T> action)
        {
            var local = document as LocalDocument;
            if (local != null)
            {
                // A local file is used in place and is never deleted here.
                if (!File.Exists(local.FileName))
                {
                    throw new FileNotFoundException("Document not found.", local.FileName);
                }
                return action(local.FileName);
            }
            string temp = Path.GetTempFileName();
            try
            {
                // Any document that is not a LocalDocument is cast to BinaryDocument; another
                // subtype throws InvalidCastException, which Run reports as a fault.
                File.WriteAllBytes(temp, ((BinaryDocument)document).Content);
                return action(temp);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private static byte[] Hash(string file)
        {
            // SHA-256 reads the file as a stream and gives a 32-byte hash.
            using (var sha = SHA256.Create())
            using (var stream = File.OpenRead(file))
            {
                return sha.ComputeHash(stream);
            }
        }

        private static T Run<T>(string operation, Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Provider operation {0} failed.", operation), ex);
                // The fault carries the operation name, the message and the full exception type
                // name, and the log keeps the original exception.
                throw new FaultException<ExceptionInfo>(new ExceptionInfo(operation, ex.Message, ex.GetType().FullName), ex.Message);
            }
        }
    }
}
