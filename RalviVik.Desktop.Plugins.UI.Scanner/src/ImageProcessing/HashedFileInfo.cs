/*
 * Pairs a file path with an optional hash. IsSecure is true exactly when a hash is set, so passing
 * null to UpdateHash makes the file non-secure again.
 */
using System.IO;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	internal class HashedFileInfo
	{
		#region public properties

		public FileInfo File { get; private set; }

		public byte[] Hash { get; private set; }

		public bool IsSecure { get { return this.Hash != null; } }

		#endregion

		#region ctor

		public HashedFileInfo(string path)
		{
			this.File = new FileInfo(path);
		}

		public HashedFileInfo(string path, byte[] hash)
		{
			this.File = new FileInfo(path);
			this.Hash = hash;
		}

		#endregion

		public void UpdateHash(byte[] hash)
		{
			Hash = hash;
		}
	}
}
