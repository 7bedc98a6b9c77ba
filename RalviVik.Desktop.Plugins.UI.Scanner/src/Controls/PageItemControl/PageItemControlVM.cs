using RalviVik.Desktop.Plugins.Base;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using System.Collections.Generic;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PageItemControl
{
    public class PageItemControlVM : ViewModelBase
    {
        private readonly IDocumentProducer documentProducer;

        /// <summary>
        /// Uses the shared producer from DocumentProducerSingletonHolder; the two-argument
        /// constructor lets a different producer be supplied.
        /// </summary>
        public PageItemControlVM(PageItem pageItem)
            : this(pageItem, DocumentProducerSingletonHolder.Instance)
        {
        }

        public delegate void SplitDocumentDelegate(object sender, SplitDocumentEventArgs args);
        public event SplitDocumentDelegate OnSplitDocument;

        /// <summary>
        /// Pixel margins subtracted from the item size when computing the rotation centre of a
        /// loaded image.
        /// </summary>
        private double c_horizontalMargin = 18;
        private double c_verticalMargin = 17;

        private int pageNumber;
        /// <summary>
        /// Both stay 0 until a preview is loaded, and ImageLoaded tests imageHeight &gt; 0.
        /// </summary>
        private double imageWidth;
        private double imageHeight;

        public PageItemControlVM(PageItem pageItem, IDocumentProducer documentProducer)
        {
            this.documentProducer = documentProducer;
            Model = pageItem;
            SplitDocumentCommand = new DelegateCommand(ExecuteSplitDocumentCommand,
                                              CanExecuteSplitDocumentCommand);
            RotateLeftCommand = new DelegateCommand(ExecuteRotateLeftCommand,
                                              CanExecuteRotateLeftCommand);
            RotateRightCommand = new DelegateCommand(ExecuteRotateRightCommand,
                                              CanExecuteRotateRightCommand);
            DeletePageCommand = new DelegateCommand(ExecuteDeletePageCommand,
                                              CanExecuteDeletePageCommand);
        }

        public PageItem Model
        {
            get;
            private set;
        }

        public IFrameworkFacade FrameworkFacade
        {
            get; set;
        }

        #region SplitDocumentButton

        #region Properties

        public DelegateCommand SplitDocumentCommand { get; private set; }

        private void ExecuteSplitDocumentCommand()
        {
            if (OnSplitDocument != null)
            {
                // PageNumber is 1-based and the event carries a zero-based index, so splitting at
                // page 3 sends 2.
                SplitDocumentEventArgs args = new SplitDocumentEventArgs(PageNumber - 1);
                OnSplitDocument(this, args);
            }
        }

        private bool CanExecuteSplitDocumentCommand()
        {
            return true;
        }

        public double Width
        {
            get { return Model.Width; }
        }

        public double Height
        {
            get
            {
                // Landscape images shrink the height by their aspect ratio: Model.Height 200 with
                // a 400x300 image gives 200 * 300 / 400 = 150. Portrait, square and unloaded items
                // keep Model.Height.
                if (ImageLoaded && imageWidth > imageHeight)
                {
                    return Model.Height * (imageHeight / imageWidth);
                }
                else
                {
                    return Model.Height;
                }
            }
        }

        public double RotateCenterX
        {
            get
            {
                if (ImageLoaded)
                {
                    // Landscape or square: Width 160 gives (160 - 18 - 5.5) / 2 = 68.25.
                    if (imageWidth >= imageHeight)
                    {
                        return (Width - c_horizontalMargin - 5.5) / 2;
                    }
                    else
                    {
                        // Portrait: Width 160 with a 300x400 image gives (160 - 18) * 0.75 / 2 =
                        // 53.25.
                        return (Width - c_horizontalMargin) * (imageWidth / imageHeight) / 2;
                    }
                }
                else
                {
                    return Width / 2;
                }
            }
        }

        public double RotateCenterY
        {
            get
            {
                if (ImageLoaded)
                {
                    // Height 150 gives (150 - 17) / 2 = 66.5; an unloaded item uses plain half
                    // height.
                    return (Height - c_verticalMargin) / 2;
                }
                return Height / 2;
            }
        }

        private Visibility pageNumberVisibility = Visibility.Hidden;
        public int PageNumber
        {
            get
            {
                return pageNumber;
            }
            set
            {
                pageNumber = value;
                // PageNumberString is derived from PageNumber, so both are notified.
                // TotalPageCount raises nothing, and SplitButtonVisibility is notified only
                // through RaiseSplitButtonVisibilityChanged.
                OnPropertyChanged("PageNumber");
                OnPropertyChanged("PageNumberString");
            }
        }

        public int TotalPageCount { get; set; }

        public string PageNumberString
        {
            get
            {
                // PageNumber 3 and TotalPageCount 10 produce "3/10".
                return (PageNumber).ToString() + "/" + TotalPageCount.ToString();
            }
        }

        public Visibility PageNumberVisibility
        {
            get
            {
                return pageNumberVisibility;
            }
            set
            {
                pageNumberVisibility = value;
                OnPropertyChanged("PageNumberVisibility");
            }
        }

        public string SplitButtonLabel
        {
            get { return Resources.SplitHere; }
        }

        public Visibility SplitButtonVisibility
        {
            get
            {
                // Hidden on page 1 and on any page number of 0 or below.
                if (PageNumber > 1)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }

        internal void RaiseSplitButtonVisibilityChanged()
        {
            OnPropertyChanged("SplitButtonVisibility");
        }

        public bool IsSelected { get; set; }

        #endregion

        #endregion

        public bool ImageLoaded
        {
            get
            {
                return imageHeight > 0;
            }
        }

        /// <summary>
        /// Waits synchronously on the producer task, so the caller's thread is held until the
        /// preview exists. The notifications make bindings re-read the size and centre values,
        /// which depend on the new dimensions.
        /// </summary>
        public BitmapImage LoadImage()
        {
            Task<BitmapImage> task = CreatePreview(Model.Id);
            BitmapImage result = task.Result;
            imageHeight = result.Height;
            imageWidth = result.Width;
            OnPropertyChanged("Height");
            OnPropertyChanged("RotateCenterX");
            OnPropertyChanged("RotateCenterY");
            return result;
        }

        /// <summary>
        /// Same load without notifications, so OnPageRotated can raise them itself in the order the
        /// view's animations need.
        /// </summary>
        private BitmapImage LoadImageSilently()
        {
            Task<BitmapImage> task = CreatePreview(Model.Id);
            BitmapImage result = task.Result;
            imageHeight = result.Height;
            imageWidth = result.Width;
            return result;
        }

        private BitmapImage previewImage;
        /// <summary>
        /// Returns the cached image when one is set. LoadImage's result is returned without being
        /// stored, and only OnPageRotated fills previewImage, so reads before that ask the producer
        /// again.
        /// </summary>
        public BitmapImage PreviewImage
        {
            get
            {
                if (previewImage != null)
                {
                    return previewImage;
                }
                else
                {
                    // An empty Id marks an item with no page. Zeroing the dimensions makes
                    // ImageLoaded false, so size and centre fall back to the model's values.
                    if (Model.Id != Guid.Empty)
                    {
                        BitmapImage image = LoadImage();
                        return image;
                    }
                    else
                    {
                        // basic item, no preview to show
                        imageHeight = 0;
                        imageWidth = 0;
                    }

                    return null;
                }
            }
        }

        public delegate void RotateDelegate(object sender, RotateEventArgs args);
        public event RotateDelegate OnRotatePage;

        #region RotateLeftCommand
        #region Properties

        public string RotateLeftButtonLabel
        {
            get { return Resources.Rotate270; }
        }

        public DelegateCommand RotateLeftCommand { get; private set; }

        /// <summary>
        /// Does nothing without a subscriber. Otherwise it counts the request and disables both
        /// rotate commands until OnPageRotated runs. Rotate270FlipNone is 270 degrees clockwise,
        /// which is a quarter turn to the left.
        /// </summary>
        private void ExecuteRotateLeftCommand()
        {
            if (OnRotatePage != null)
            {
                totalRotationCounter++;
                rotationOngoing = true;
                RotateLeftCommand.RaiseCanExecuteChanged();
                RotateRightCommand.RaiseCanExecuteChanged();
                List<Guid> pages = new List<Guid>();
                pages.Add(Model.Id);
                RotateEventArgs re = new RotateEventArgs(this, pages, System.Drawing.RotateFlipType.Rotate270FlipNone);
                OnRotatePage(this, re);
            }
        }

        /// <summary>
        /// Called by the owner once a rotation request has been handled; it re-enables both rotate
        /// commands.
        /// </summary>
        internal void OnPageRotated(RotateEventArgs args)
        {
            rotationOngoing = false;
            // The dimensions checked here are the ones from before this rotation. The image is
            // reloaded only when the stored preview was portrait and this item has had exactly one
            // rotation request. After the reload the new dimensions are landscape, so later
            // rotations skip this block.
            if (imageHeight > imageWidth && totalRotationCounter == 1)
            {
                // The old rotate animation is cleared before the new image is published, then the
                // height animation runs and the centres are re-read for the new aspect ratio.
                OnPropertyChanged("ClearRotateAnimation");
                previewImage = LoadImageSilently();
                OnPropertyChanged("PreviewImage");
                OnPropertyChanged("RunHeightAnimation");
                OnPropertyChanged("RotateCenterX");
                OnPropertyChanged("RotateCenterY");
            }
            RotateLeftCommand.RaiseCanExecuteChanged();
            RotateRightCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// These three properties are never assigned, so they stay false; the view reacts only to
        /// the change notifications raised under their names.
        /// </summary>
        public bool ClearRotateAnimation
        {
            get;
            private set;
        }

        public bool RunHeightAnimation
        {
            get;
            private set;
        }

        public bool RunDeletePageAnimation
        {
            get;
            private set;
        }
        #endregion
        /// <summary>
        /// Keeps the deletion request until the view reports that its animation has finished; a
        /// second call before then replaces the stored request.
        /// </summary>
        internal void StartDeletePageAnimation(DeletionEventArgs args)
        {
            pendingPageDeletion = args;
            OnPropertyChanged("RunDeletePageAnimation");
        }

        /// <summary>
        /// Called from the view after the delete animation; the stored request is dropped if nobody
        /// subscribes.
        /// </summary>
        internal void DeletePageAnimationCompleted()
        {
            if (OnDeletePageAnimationCompleted != null)
            {
                OnDeletePageAnimationCompleted(this, pendingPageDeletion);
            }
        }

        public delegate void DeletePageAnimationCompletedDelegate(object sender, DeletionEventArgs args);
        public event DeletePageAnimationCompletedDelegate OnDeletePageAnimationCompleted;

        private bool rotationOngoing;
        private bool CanExecuteRotateLeftCommand()
        {
            return !rotationOngoing;
        }

        #endregion

        #region RotateRightCommand

        #region Properties

        public string RotateRightButtonLabel
        {
            get { return Resources.Rotate90; }
        }

        public DelegateCommand RotateRightCommand { get; private set; }

        private void ExecuteRotateRightCommand()
        {
            if (OnRotatePage != null)
            {
                totalRotationCounter++;
                rotationOngoing = true;
                RotateRightCommand.RaiseCanExecuteChanged();
                RotateLeftCommand.RaiseCanExecuteChanged();
                List<Guid> pages = new List<Guid>();
                pages.Add(Model.Id);
                RotateEventArgs re = new RotateEventArgs(this, pages, System.Drawing.RotateFlipType.Rotate90FlipNone);
                OnRotatePage(this, re);
            }

        }

        private bool CanExecuteRotateRightCommand()
        {
            return !rotationOngoing;
        }

        #endregion

        #endregion

        #region DeletePageCommand

        public delegate void DeletePageDelegate(object sender, DeletionEventArgs args);
        public event DeletePageDelegate OnDeletePage;

        #region Properties

        /// <summary>
        /// Counts rotate requests in both directions and is never reset; OnPageRotated compares it
        /// with 1.
        /// </summary>
        private int totalRotationCounter;

        public string DeletePageButtonLabel
        {
            get { return Resources.DeletePage; }
        }

        public DelegateCommand DeletePageCommand { get; private set; }

        private void ExecuteDeletePageCommand()
        {
            // Unlike split and rotate, which do nothing without a subscriber, deleting with no
            // handler throws.
            if (OnDeletePage == null)
            {
                throw new NotSupportedException(@"Page cannot be deleted because no event handler is attached to the OnDeletePage event.");
            }

            List<Guid> pages = new List<Guid>();
            pages.Add(Model.Id);
            DeletionEventArgs e = new DeletionEventArgs(pages);
            OnDeletePage(this, e);
        }

        /// <summary>
        /// Null until StartDeletePageAnimation runs, so an earlier completion call forwards null.
        /// </summary>
        private DeletionEventArgs pendingPageDeletion;

        private bool CanExecuteDeletePageCommand()
        {
            return true;
        }

        #endregion

        #endregion


        private static RalviVik.Desktop.Logging.ILogger logger = RalviVik.Desktop.Logging.Logger.GetLogger(typeof(DocumentViewControlVM));
        /// <summary>
        /// Returns the producer's task as is; callers wait on it through Result.
        /// </summary>
        private Task<BitmapImage> CreatePreview(Guid pageId)
        {
            return documentProducer.CreatePreview(pageId);
        }
    }
}
