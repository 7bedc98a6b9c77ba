/*
 * Computes and checks SHA-256 hashes of image data. CreateHash rewinds the stream before and after
 * hashing. Each IsHashValid overload hashes the current data and compares it byte for byte with a
 * stored hash, returning false up front when none was stored.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	internal class FileVerifier : IFileVerifier
	{
		#region fields

		private static ILogger logger = Logger.GetLogger(typeof(FileVerifier));

		#endregion

		#region interface impl.

		public byte[] CreateHash(Stream stream)
		{
			using (SHA256Managed managed = new SHA256Managed())
			{
				// Rewinding before and after lets a caller hash a stream it has already read and
				// then read it again; the stream must be seekable.
				stream.Position = 0;
				byte[] hash = managed.ComputeHash(stream);
				logger.Debug(string.Format("A SHA-256 hash was computed for an image stream. {0}.", Convert.ToBase64String(hash)));
				stream.Position = 0;
				return hash;
			}
		}

		public bool IsHashValid(FileInfo file, byte[] hash)
		{
			// Without a stored hash the file cannot be verified, so it is not even opened.
			if (hash == null)
			{
				return false;
			}

			byte[] actualHashBuffer = null;

			using (FileStream fs = file.OpenRead())
			{
				actualHashBuffer = CreateHash(fs);
			}

			logger.Debug(string.Format("A SHA-256 hash for file {0} will be verified. Saved hash: {1}. Current hash: {2}.", file.FullName, Convert.ToBase64String(hash), Convert.ToBase64String(actualHashBuffer)));

			return CompareByteArray(hash, actualHashBuffer);
		}

		public bool IsHashValid(Stream stream, byte[] hash)
		{
			if (hash == null)
			{
				return false;
			}
			byte[] actualHashBuffer = CreateHash(stream);
			logger.Debug(string.Format("A SHA-256 hash will be verified. Saved hash: {0}. Current hash: {1}.", Convert.ToBase64String(hash), Convert.ToBase64String(actualHashBuffer)));
			return CompareByteArray(hash, actualHashBuffer);
		}

		public bool IsHashValid(HashedFileInfo hashedFile)
		{
			return IsHashValid(hashedFile.File, hashedFile.Hash);
		}

		#endregion

		#region static

		/// <summary>
		/// Structural equality holds only when both arrays have the same length and equal bytes at
		/// every index.
		/// </summary>
		private static bool CompareByteArray(byte[] a1, byte[] a2)
		{
			IStructuralEquatable eqa1 = a1;
			return eqa1.Equals(a2, StructuralComparisons.StructuralEqualityComparer);
		}

		#endregion
	}
}
