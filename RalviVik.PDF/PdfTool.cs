/*
 * Builds a PDF/A from page images, one page per image, with three optional steps: each image can
 * be checked against a SHA-256 hash, recognized words can be written under each image as a
 * searchable text layer, and the file can be signed with a certificate from the current user's
 * store. CreateSignedPdfAFromImages drives the flow. VerifyHashes runs before any page is built.
 * For each page, DrawTextLayer writes the words as a tagged paragraph, and the image is then drawn
 * over them as an artifact. The signature handler is attached just before Save. On Unix hosts that
 * have no font resolver, a static constructor installs one so that the text layer can find a font.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Signatures;
using PdfSharp.UniversalAccessibility;
using RalviVik.DocumentContentProcessing;
using RalviVik.PDF.Exceptions;

namespace RalviVik.PDF
{
    internal class PdfTool : IPdfTool
    {
        /// <summary>
        /// This runs once per process, before PdfTool is first used. A resolver that was set
        /// earlier is kept.
        /// </summary>
        static PdfTool()
        {
            if (GlobalFontSettings.FontResolver == null && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
        }

        public void CreateSignedPdfAFromImages(string[] imagePaths, byte[][] hashes, string targetPath, DocumentContent content, PdfInfo info, byte[] certificate = null)
        {
            // If hashes is null, the images are used unchecked. Otherwise every image is hashed
            // before the document is created, so a mismatch throws and leaves nothing at
            // targetPath.
            if (hashes != null)
            {
                VerifyHashes(imagePaths, hashes);
            }
            using (var document = new PdfDocument())
            {
                document.Info.Title = info.Title;
                document.Info.Author = info.Author;
                document.Info.Creator = info.Creator;
                document.SetPdfA();
                // A PDF/A here is also tagged (PDF/UA): the words go in a paragraph of the structure, the scan is an artifact.
                var structure = UAManager.ForDocument(document).StructureBuilder;
                // Pages follow imagePaths in order, and content.Pages is paired with them by
                // index.
                for (int i = 0; i < imagePaths.Length; i++)
                {
                    using (var image = XImage.FromFile(imagePaths[i]))
                    {
                        var page = document.AddPage();
                        // The page takes the image's size in points, so drawing the image at 0,0
                        // with the page's size fills the page exactly.
                        page.Width = XUnit.FromPoint(image.PointWidth);
                        page.Height = XUnit.FromPoint(image.PointHeight);
                        using (var graphics = XGraphics.FromPdfPage(page))
                        {
                            // If content is null, has fewer pages than there are images, or has a
                            // null entry, those pages get the image alone.
                            var pageContent = content != null && i < content.Pages.Count ? content.Pages[i] : null;
                            if (pageContent != null)
                            {
                                // End must close the paragraph before the artifact begins, so that
                                // the two stay separate nodes of the structure.
                                structure.BeginElement(PdfBlockLevelElementTag.Paragraph);
                                DrawTextLayer(graphics, pageContent, page.Width.Point, page.Height.Point);
                                structure.End();
                            }
                            // The image covers the words, which stay in the page to search and copy.
                            structure.BeginArtifact();
                            graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                            structure.End();
                        }
                    }
                }
                // FindCertificate throws SignatureCertificateNotFound before Save, so no file is
                // written if the key is not found. The reason is the title and the location is the
                // machine name.
                if (certificate != null)
                {
                    DigitalSignatureHandler.ForDocument(document, new PdfSharpDefaultSigner(FindCertificate(certificate), PdfMessageDigestType.SHA256),
                        new DigitalSignatureOptions { Reason = info.Title, Location = Environment.MachineName });
                }
                document.Save(targetPath);
            }
        }

        /// <summary>
        /// The words keep the places they were recognized at; SizeX and SizeY are the page's size as it stands, and
        /// Rotation the clockwise turn that takes the page back to where its words were read. The words are turned the
        /// other way, onto the page as it stands.
        /// </summary>
        private static void DrawTextLayer(XGraphics graphics, PageContent pageContent, double pageWidth, double pageHeight)
        {
            // Rotation counts quarter turns. Rotation 1 gives turn 270 and Rotation 3 gives 90.
            // Rotation 0 gives 360 % 360 = 0.
            int turn = (360 - 90 * (int)pageContent.Rotation) % 360;
            bool quarter = turn % 180 != 0;
            // At 90 or 270 degrees the words' frame is the page with its sides swapped, so the
            // page's points and the recognized size are both swapped.
            double width = quarter ? pageHeight : pageWidth, height = quarter ? pageWidth : pageHeight;
            int sizeX = quarter ? pageContent.SizeY : pageContent.SizeX, sizeY = quarter ? pageContent.SizeX : pageContent.SizeY;
            // For example, 595 points over a sizeX of 2480 gives a scale of 0.24. A size of 0 or
            // less keeps the scale at 1, so word units are then used directly as points.
            double scaleX = sizeX > 0 ? width / sizeX : 1;
            double scaleY = sizeY > 0 ? height / sizeY : 1;
            // The transform is restored afterwards because the image is drawn next with the same
            // graphics and must not be turned.
            var state = graphics.Save();
            // The origin moves to where the turned frame's top-left corner lands: (pageWidth, 0)
            // for 90, (pageWidth, pageHeight) for 180, and (0, pageHeight) for 270.
            graphics.TranslateTransform(turn == 90 || turn == 180 ? pageWidth : 0, turn >= 180 ? pageHeight : 0);
            graphics.RotateTransform(turn);
            foreach (var word in pageContent.Words.Where(w => !string.IsNullOrEmpty(w.Text)))
            {
                // Font height follows the word's box height in page units, with a floor of 1
                // point.
                double fontHeight = Math.Max(1, word.Height * scaleY);
                var font = new XFont("Arial", fontHeight, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
                // DrawString takes y as the baseline, so the bottom edge of the word, Top +
                // Height, is used.
                graphics.DrawString(word.Text, font, XBrushes.Black, word.Left * scaleX, (word.Top + word.Height) * scaleY);
            }
            graphics.Restore(state);
        }

        /// <summary>
        /// Images are hashed in order, and the first mismatch throws HashVerificationFailed. An
        /// image with no hash at its index counts as a mismatch, and extra hashes are ignored.
        /// </summary>
        private static void VerifyHashes(string[] imagePaths, byte[][] hashes)
        {
            using (var sha256 = SHA256.Create())
            {
                for (int i = 0; i < imagePaths.Length; i++)
                {
                    byte[] actual;
                    using (var stream = File.OpenRead(imagePaths[i]))
                    {
                        actual = sha256.ComputeHash(stream);
                    }
                    // The arrays are compared element by element, and a null entry in hashes never
                    // matches.
                    if (i >= hashes.Length || !StructuralComparisons.StructuralEqualityComparer.Equals(actual, hashes[i]))
                    {
                        throw new HashVerificationFailed("The hash of " + imagePaths[i] + " does not match.");
                    }
                }
            }
        }

        /// <summary>
        /// rawData is used only for its thumbprint. The private key must come from the store.
        /// </summary>
        private static X509Certificate2 FindCertificate(byte[] rawData)
        {
            var wanted = new X509Certificate2(rawData);
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // With validOnly set to false, expired or untrusted copies still match. The first
                // copy that has a private key is chosen.
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, wanted.Thumbprint, false)
                    .OfType<X509Certificate2>().FirstOrDefault(c => c.HasPrivateKey);
                if (found == null)
                {
                    throw new SignatureCertificateNotFound("The certificate " + wanted.Subject + " was not found with its private key.");
                }
                return found;
            }
            finally
            {
                // The store is closed even when the lookup throws.
                store.Close();
            }
        }

        /// <summary>
        /// Where PDFsharp has no fonts of its own (off Windows): the text layer's face from the system's
        /// TrueType fonts.
        /// </summary>
        private class SystemFontResolver : IFontResolver
        {
            /// <summary>
            /// The first path that exists is used.
            /// </summary>
            private static readonly string[] Candidates =
            {
                "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
                "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf"
            };

            /// <summary>
            /// Every family and style resolves to one face, so all text uses the same font file.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo("TextLayer");
            }

            public byte[] GetFont(string faceName)
            {
                // If neither file exists, First throws InvalidOperationException.
                return File.ReadAllBytes(Candidates.First(File.Exists));
            }
        }
    }
}
