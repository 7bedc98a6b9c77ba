using System;
using System.IO;

using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Small wrapper class providing us with some simple
    /// properties/values that we can inject into the view model
    /// for rendering into the preview viewer.
    /// </summary>
    public class Page
    {
        #region public Properties
        /// <summary>
        /// ID key of this page
        /// </summary>
        public Guid ID
        {
            get;
            private set;
        }

        /// <summary>
        /// FileInfo object pointing to the (display) image that
        /// we want to render in our viewer.
        /// </summary>
        public FileInfo ImageFile
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag that can be used to represent the secure page status.
        /// That page needs to be rendered distinct from ordinary pages
        /// to distinguish it and let the user know about this state.
        /// </summary>
        public bool IsSecurePage
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag that indicates if there was an error during scanning
        /// a page.
        /// </summary>
        public bool HasError
        {
            get;
            private set;
        }

        /// <summary>
        /// Carries the specific error
        /// </summary>
        public ImagingFault ImagingFault
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag IsFrontPage of the underlying page
        /// </summary>
        public bool IsFrontPage
        {
            get;
            set;
        }

        /// <summary>
        /// Total ordinal of underlying page
        /// </summary>
        public int TotalOrdinal
        {
            get;
            set;
        }
        #endregion public Properties

        #region Constructors

        /// <summary>
        /// Constructor that initializes the object with with some corresponding
        /// values from a processing page/scanpage class.
        /// </summary>
        /// <param name="sourcePage">Scan page to use for intialization.</param>
        internal Page(IDocumentPage sourcePage)
        {
            // Copies the page's values at construction time; later changes to the source page,
            // such as a rotation, are seen only through a new Page built from it.
            ID = sourcePage.ID;
            ImageFile = sourcePage.PreviewImage;
            IsSecurePage = sourcePage.IsSecurePage;
            IsFrontPage = sourcePage.Properties.IsFrontPage;
            TotalOrdinal = sourcePage.TotalOrdinal;

            // HasError is derived solely from the fault, so HasError is true exactly when
            // ImagingFault is not None.
            if (sourcePage.ImagingFault != ImagingFault.None)
            {
                HasError = true;
                ImagingFault = sourcePage.ImagingFault;
            }
            else
            {
                HasError = false;
                ImagingFault = ImagingFault.None;
            }
        }

        /// <summary>
        /// Constructor that initializes the location of the image file
        /// that we want to display in the viewer.
        /// </summary>
        /// <param name="imageFile"></param>
        public Page(FileInfo imageFile)
        {
            // A page built from a bare file gets a fresh ID, so it matches no page held in the
            // repository and cannot be used to delete or rotate one.
            ID = Guid.NewGuid();
            ImageFile = imageFile;
            // Without a source page there is no fault or secure status to copy, so the page starts
            // as a plain, error-free page.
            IsSecurePage = false;
            HasError = false;
            ImagingFault = ImagingFault.None;
        }
        #endregion Constructors
    }
}
