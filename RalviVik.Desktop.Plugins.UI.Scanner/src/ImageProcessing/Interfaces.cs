/*
 * Contracts for the image pipeline. IDocumentProducer is the public contract: it turns acquired
 * images into pages and pages into documents. The smaller contracts cover composing a document,
 * building processing jobs per page, hashing files, encoding frames, loading thumbnails and
 * creating OCR service clients.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using RalviVik.OCR.Services;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    /// <summary>
    /// Turns acquired images into pages (thumbnails, processed images, recognized content) and pages into documents.
    /// </summary>
    public interface IDocumentProducer
    {
        /// <summary>
        /// Raised with each thumbnail the producer makes available.
        /// </summary>
        event EventHandler<Thumbnail> ThumbnailAvailable;
        void Reset();
        Task ProcessImage(PageProperties properties, ProcessingSettings settings);
        Task RotateImage(Guid pageId, RotateFlipType rotation);
        Task<BitmapImage> CreatePreview(Guid pageId);
        Task CancelProcessing(IEnumerable<Guid> pageIds);
        Task CancelProcessing(Guid pageId);
        Task<Document> CreateDocument(PageCollection pageCollection);
        Task DeleteTemporaryFiles(IEnumerable<Guid> pageIds);
        /// <summary>
        /// The only synchronous query here about a page's files, next to the asynchronous delete.
        /// </summary>
        bool ExistTemporaryFiles(IEnumerable<Guid> pageIds);
        IEnumerable<Thumbnail> RetrieveThumbnails(IEnumerable<Guid> ids);
        /// <summary>
        /// Takes the ids of the pages whose data should stay.
        /// </summary>
        Task RemoveOrphanedData(IEnumerable<Guid> pagesToKeep);
    }

    internal interface IDocumentComposer
    {
        /// <summary>
        /// The embedded images arrive with their hashes, and the content files arrive alongside
        /// them.
        /// </summary>
        Document Compose(PageCollection pageCollection, IEnumerable<HashedFileInfo> embeddedImages, IEnumerable<FileInfo> documentContentFiles, string targtPath);
    }

    internal interface IProcessingJobFactory
    {
        /// <summary>
        /// Rebuilds a page's job by id from files under the base directory. The Create methods
        /// build new jobs from a page's properties and settings, and the rotation job also takes
        /// the rotation.
        /// </summary>
        ProcessingJob LoadJobFromFilesystem(Guid pageId, string baseDirectory);
        ProcessingJob CreateDefaultJob(PageProperties properties, ProcessingSettings settings, string baseDirectory);
        ProcessingJob CreateRecognitionJob(PageProperties properties, ProcessingSettings settings, string baseDirectory);
        ProcessingJob CreatePreviewJob(PageProperties properties, ProcessingSettings settings, string baseDirectory);
        ProcessingJob CreateRotationJob(PageProperties properties, ProcessingSettings settings, RotateFlipType rotation, string baseDirectory);
    }

    internal interface IFileVerifier
    {
        /// <summary>
        /// CreateHash produces the byte hash that the IsHashValid overloads compare against a file,
        /// a stream or a hashed file.
        /// </summary>
        byte[] CreateHash(Stream stream);
        bool IsHashValid(FileInfo file, byte[] hash);
        bool IsHashValid(Stream stream, byte[] hash);
        bool IsHashValid(HashedFileInfo hashedFile);
    }

    public interface IEncoderFactory
    {
        BitmapEncoder Create(BitmapFrame frame);
    }

    public interface IThumbnailLoader
    {
        BitmapImage GetThumbnailOrDefault(FileInfo file);
    }

    internal interface IOcrClientFactory
    {
        IService Create();
    }
}
