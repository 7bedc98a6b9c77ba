using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;
using RalviVik.Desktop.Scanner.PdfProducer.PageJobs;


namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Kinda facade before the internal storage.
    /// 
    /// It will take care of the correct communication with storage
    /// service so that the user can't manipulate the pages that have
    /// already following tasks that are processed (maybe in the background).
    /// </summary>
    public class Repository : IRepository
    {
        /// <summary>
        /// The instance is created eagerly by the static initializer, so unlike PageRepository it
        /// has no race on first use.
        /// </summary>
        private static readonly Repository instance = new Repository();

        #region Constructor & singleton / GC
        private Repository() { }


        /// <summary>
        /// Obtains the singleton object instance for this class...
        /// </summary>
        /// <returns>Singleton instance of Repository</returns>
        public static Repository GetInstance()
        {
            return instance;
        }
        #endregion Constructor & singleton / GC

        #region events & eventhandling
        /// <summary>
        /// Indicates that an error/some exception occured during retrieval of pages / composition etc.
        /// </summary>
        public event ErrorOccuredEventHandler OnErrorOccured;
        void errorOccured(ErrorOccuredEventArgs e)
        {
            // Copying the delegate into a local first avoids a null call if the last subscriber
            // detaches between the check and the invocation.
            ErrorOccuredEventHandler handler = OnErrorOccured;
            if (handler != null)
                handler(this, e);
        }
        #endregion events & eventhandling

        #region public API
        /// <summary>
        /// <see cref="IRepository.GetPersistedPreviews"/>
        /// </summary>
        /// <returns></returns>
        public List<Page> GetPersistedPreviews()
        {
            List<Page> previews = new List<Page>();

            List<IDocumentPage> docPages = PageRepository.GetInstance().GetAllCheckedInPages();

            // Checked-out pages are excluded, so pages currently being processed elsewhere do not
            // show up as previews.
            if (docPages.Count == 0)
            {
                return previews;
            }

            Page preview;

            foreach (var docPage in docPages)
            {
                preview = new Page(docPage);

                previews.Add(preview);
            }

            return previews;
        }


        /// <summary>
        /// <see cref="IRepository.Persist"/>
        /// </summary>
        public void Persist()
        {
            PageRepository.GetInstance().Persist();
        }


        /// <summary>
        /// <see cref="IRepository.DeletePages"/>
        /// </summary>
        /// <param name="previews"></param>
        public void DeletePages(IEnumerable<Page> previews)
        {
            // Counts the sequence first; an empty selection does nothing, a single page goes
            // through the single-ID overload, and several pages are removed in one batch.
            int n = previews.Count();

            if (n > 1)
            {
                PageRepository.GetInstance().Remove(previews.Select(x => x.ID));
            }
            else if (n > 0)
            {
                PageRepository.GetInstance().Remove(previews.First().ID);
            }
        }


        /// <summary>
        /// <see cref="IRepository.RotatePages"/>
        /// </summary>
        /// <param name="previews">Document previews that we want rotated</param>
        /// <param name="rotAngle">Rotation angle</param>
        /// <returns><see cref="IRepository.RotatePages"/></returns>
        public IEnumerable<Page> RotatePages(IEnumerable<Page> previews, RotateFlipType rotAngle)
        {
            var rotatedPages = Rotate(previews.Select(x => x.ID), rotAngle);

            return rotatedPages;
        }


        /// <summary>
        /// Rotates pages in repository by angle
        /// </summary>
        /// <param name="pageIDs">IDs of pages which will be rotated</param>
        /// <param name="rotAngle">Angle to rotate</param>
        /// <returns>Previews of the rotated pages</returns>
        public List<Page> Rotate(IEnumerable<Guid> pageIDs, RotateFlipType rotAngle)
        {
            List<Page> rotatedPages = new List<Page>();

            foreach (var pageID in pageIDs)
            {
                // Get throws for an unknown ID, which stops the loop; pages rotated before that
                // point are not persisted by this call.
                var page = PageRepository.GetInstance().Get(pageID);

                new RotationJob(page, rotAngle).Execute();

                // A new preview is built after the rotation so that it reflects the page's updated
                // state.
                rotatedPages.Add(new Page(page));
            }

            // A single persist runs after all rotations, and secure pages are excluded from it.
            Persist();

            return rotatedPages;
        }


        #endregion public API
    }
}
