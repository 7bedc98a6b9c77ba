/*
 * Saves and restores document pages as a single XML file in a given directory, using
 * DataContractSerializer. Persist rewrites the whole file with the pages passed in, and Load reads
 * it back. Errors while writing or reading are logged instead of thrown. Load hands back an empty
 * list when the file is missing or unusable, so callers can iterate the result without checking
 * for null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository
{
    internal class XmlPersistenceProvider : IPersistenceProvider
    {
        private static ILogger logger = Logger.GetLogger(typeof(XmlPersistenceProvider));

        private readonly string storageFilePath;

        private readonly string storageFileName = "DWScannerPersistence.xml";

        public XmlPersistenceProvider(DirectoryInfo workingDirectory)
        {
            storageFilePath = Path.Combine(workingDirectory.FullName, storageFileName);
        }

        public void Persist(IEnumerable<IDocumentPage> data)
        {
            try
            {
                // The serializer is built for the concrete DocumentPage type. Cast is lazy, so a
                // page of another type fails inside WriteObject and ends up in the catch below.
                var documentPages = data.Cast<DocumentPage>();

                // FileMode.Create truncates any existing file, so each call replaces the stored
                // set rather than adding to it.
                using (var writer = new FileStream(storageFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(IEnumerable<DocumentPage>));
                    serializer.WriteObject(writer, documentPages);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Persistence provider unable to persist data.", ex);
            }            
        }


        public IEnumerable<IDocumentPage> Load()
        {
            IEnumerable<IDocumentPage> data = null;

            if (File.Exists(storageFilePath))
            {
                try
                {
                    using (var stream = new FileStream(storageFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        DataContractSerializer deserializer = new DataContractSerializer(typeof(IEnumerable<DocumentPage>));
                        // The items come back as DocumentPage, and interface covariance lets the
                        // sequence be viewed as IEnumerable<IDocumentPage>.
                        data = deserializer.ReadObject(stream) as IEnumerable<IDocumentPage>;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Persistence provider unable to load persisted data.", ex);
                }

                if (data == null)
                {
                    logger.Warning("Persistence file was found but deserialization didn't result in usable data.");
                }                
            }
            else
            {
                logger.Warning("No persistence storage file found. Searchpath was: " + storageFilePath);
            }

            // A missing file, a failed read and a null result all end here as an empty list, so
            // Load never returns null.
            return data ?? new List<IDocumentPage>();
        }
    }
}
