/*
 * Computes and checks SHA-256 hashes of image data. CreateHash is the single hashing path; every
 * VerifyHash overload rehashes the current bytes through it and compares the result element by
 * element with a stored hash. A null stored hash always fails verification rather than throwing,
 * so pages without a hash are treated as unverified.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    internal class FileVerifier : IFileVerifier
    {
        private static ILogger logger = Logger.GetLogger(typeof(FileVerifier));

        public byte[] CreateHash(Stream stream)
        {
            using (SHA256Managed sha256 = new SHA256Managed())
            {
                // Rewinding makes the hash cover the whole stream whatever its current position;
                // afterwards the stream sits at its end, so callers that read it again must
                // rewind.
                stream.Position = 0;
                var hash = sha256.ComputeHash(stream);

                logger.Debug(String.Format("A SHA-256 hash was computed for an image stream. {0}.", Convert.ToBase64String(hash)));

                return hash;
            }
        }

        /// <summary>
        /// Opens the file only for the time it takes to hash it, so the file is not held open while
        /// the result is compared.
        /// </summary>
        public bool VerifyHash(FileInfo file, byte[] hash)
        {
            if (hash == null)
            {
                return false;
            }

            byte[] hashToCompare = null;
            FileStream stream = null;

            using (stream = file.OpenRead())
            {
                hashToCompare = CreateHash(stream);
            }

            logger.Debug(String.Format("A SHA-256 hash for file {0} will be verified. Saved hash: {1}. Current hash: {2}.", file.FullName, Convert.ToBase64String(hash), Convert.ToBase64String(hashToCompare)));
            
            return CompareByteArray(hash, hashToCompare);
        }

        public bool VerifyHash(Stream stream, byte[] hash)
        {
            if (hash == null)
            {
                return false;
            }

            byte[] hashToCompare = this.CreateHash(stream);
            logger.Debug(String.Format("A SHA-256 hash will be verified. Saved hash: {0}. Current hash: {1}.", Convert.ToBase64String(hash), Convert.ToBase64String(hashToCompare)));

            return CompareByteArray(hash, hashToCompare);
        }

        /// <summary>
        /// Checks a file against the hash captured alongside it in a HashedFileInfo.
        /// </summary>
        public bool VerifyHash(HashedFileInfo hashedFile)
        {
            return VerifyHash(hashedFile.File, hashedFile.Hash);
        }

        /// <summary>
        /// Arrays implement IStructuralEquatable, so this compares length and each byte instead of
        /// references; two different arrays with identical 32 bytes count as equal. a1 is non-null
        /// here because every caller rejects a null stored hash first.
        /// </summary>
        private static bool CompareByteArray(byte[] a1, byte[] a2)
        {
            var comparer = a1 as IStructuralEquatable;

            var areEqual = comparer.Equals(a2, StructuralComparisons.StructuralEqualityComparer);
            return areEqual;
        }
    }
}
