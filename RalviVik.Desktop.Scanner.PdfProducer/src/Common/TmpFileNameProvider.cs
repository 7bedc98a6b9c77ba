/*
 * Builds and recognizes temporary file names made of the DWS prefix, a 32-digit hexadecimal GUID
 * and an extension, placed in a given directory. Names are only computed here; no file is created
 * on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    internal static class TmpFileNameProvider
    {
        private static readonly string DWScannerIdentifier = "DWS";

        public static FileInfo GetTmpFile(DirectoryInfo directory, string extension)
        {
            // Format N gives 32 hex digits without hyphens, so extension pdf yields DWS, those 32
            // digits, then .pdf.
            string suffix = Guid.NewGuid().ToString("N");

            return new FileInfo(Path.Combine(
                directory.FullName,
                DWScannerIdentifier + suffix + "." + extension
                ));
        }

        /// <summary>
        /// All returned files share one GUID and differ only by extension; passing no extensions
        /// yields an empty array.
        /// </summary>
        public static FileInfo[] GetTmpFile(DirectoryInfo directory, params string[] extensions)
        {
            string suffix = Guid.NewGuid().ToString("N");

            List<FileInfo> files = new List<FileInfo>();
            foreach (var extension in extensions)
            {
                files.Add(
                    new FileInfo(Path.Combine(
                    directory.FullName,
                    DWScannerIdentifier + suffix + "." + extension
                    ))
                );
            }

            return files.ToArray();
        }


        /// <summary>
        /// A name shorter than the prefix plus 32 characters makes Substring throw, and the catch
        /// turns that into false; the extension is not checked.
        /// </summary>
        public static bool IsValidTmpFile(FileInfo fileInfo)
        {
            if (!fileInfo.Name.StartsWith(DWScannerIdentifier))
            {
                return false;
            }

            try
            {
                string suffix = fileInfo.Name.Substring(DWScannerIdentifier.Length, 32);

                Guid.Parse(suffix);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
