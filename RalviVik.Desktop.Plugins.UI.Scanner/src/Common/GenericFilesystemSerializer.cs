/*
 * Writes objects to files and reads them back with DataContractSerializer, opening streams through
 * an IFilesystemFacade that callers can replace. Any exception is logged as a warning and
 * swallowed. Serialize then simply returns, and Deserialize returns default(T).
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using RalviVik.Desktop.Logging;
using RalviVik.Isolation;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    internal class GenericFilesystemSerializer : IGenericSerializer
    {
        private readonly IFilesystemFacade filesystemFacade;

        public GenericFilesystemSerializer() : this(new FilesystemFacade())
        {
            
        }

        public GenericFilesystemSerializer(IFilesystemFacade filesystemFacade)
        {
            this.filesystemFacade = filesystemFacade;
        }

        private static readonly ILogger logger = Logger.GetLogger(typeof(GenericFilesystemSerializer));

        public void Serialize<T>(T o, string path)
        {
            try
            {
                // FileMode.Create truncates any existing file at the path before the new content
                // is written.
                using (Stream stream = filesystemFacade.CreateStream(path, FileMode.Create, FileAccess.Write))
                {
                    var serializer = new DataContractSerializer(typeof(T));
                    serializer.WriteObject(stream, o);
                }
            }
            catch (Exception ex)
            {
                logger.Warning("Unable to serialize object of type '{0}'.", typeof(T).Name, ex);
            }
        }

        /// <summary>
        /// Returns default(T) on any failure, which is null for reference types. Callers cannot
        /// tell a missing or unreadable file from a stored default value.
        /// </summary>
        public T Deserialize<T>(string path)
        {
            try
            {
                using (Stream stream = filesystemFacade.CreateStream(path, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(T));
                    return (T)serializer.ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                logger.Warning("Unable to deserialize object of type '{0}'.", typeof(T).Name, ex);
                return default(T);
            }
        }
    }
}
