/*
 * Holds fixed settings computed once when the class is first used: the thumbnail size in pixels
 * and the folder for temporary scanner images, built under the current user's local application
 * data folder.
 */
using System;
using System.IO;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{   
	internal static class Constants
    {
        public static readonly String TempPath;
        public static readonly int ThumbnailWidth;
        public static readonly int ThumbnailHeight;

        static Constants()
        {
            ThumbnailWidth = 110;
            ThumbnailHeight = 156;

            // The temp path is only composed here; no directory is created, so callers that write
            // into it must create it first.
            TempPath = GetPathForTempImages();
        }

        private static String GetPathForTempImages()
        {
            var appFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			var tempPath = Path.Combine(appFolder, "RalviVik", "Desktop", "DWScannerTemp");
			return tempPath;
        }	
    }
}
