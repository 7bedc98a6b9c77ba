/*
 * Creates one shared IDocumentProducer when the class is first used: it runs
 * FilesystemStructureUpdater on the RalviVik/Desktop folder under local application data, then
 * builds the producer on that folder's ValmeMexTemp subfolder.
 */
using System;
using System.IO;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.LegacyHandling;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    internal class DocumentProducerSingletonHolder
    {
        public static IDocumentProducer Instance;

        static DocumentProducerSingletonHolder()
        {
            var localApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            const string appName = "ValmeMexTemp";
            var appDir = Path.Combine(localApplicationData, "RalviVik", "Desktop");
            var baseDirectory = Path.Combine(localApplicationData, "RalviVik", "Desktop", appName);

            var filesystemStructureUpdater = new FilesystemStructureUpdater();
            // Update on the parent folder finishes before the producer is created on its
            // subfolder.
            filesystemStructureUpdater.Update(appDir);

            Instance = new DocumentProducer(new DirectoryInfo(baseDirectory));
        }
    }
}
