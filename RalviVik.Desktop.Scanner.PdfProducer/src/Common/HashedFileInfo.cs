/*
 * Pairs an image file with the SHA-256 hash of its contents, or null when the file was produced
 * without a hash; only File is marked as a data member.
 */
using System.IO;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    [DataContract]
    internal class HashedFileInfo
    {
        [DataMember]
        public FileInfo File { get; private set; }

        public byte[] Hash { get; private set; }

        public HashedFileInfo(FileInfo file, byte[] hash)
        {
            File = file;
            Hash = hash;
        }
    }
}
