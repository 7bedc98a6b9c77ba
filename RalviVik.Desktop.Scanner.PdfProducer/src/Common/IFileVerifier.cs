/*
 * Creates a hash of stream content and checks streams, files or hashed file records against an
 * expected hash.
 */
using System.IO;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    internal interface IFileVerifier
    {
        byte[] CreateHash(Stream stream);

        bool VerifyHash(Stream stream, byte[] hash);

        bool VerifyHash(FileInfo file, byte[] hash);

        bool VerifyHash(HashedFileInfo hashedFile);
    }
}
