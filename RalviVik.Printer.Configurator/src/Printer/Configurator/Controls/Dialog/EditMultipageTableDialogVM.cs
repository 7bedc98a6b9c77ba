/*
 * Backs a dialog for choosing the four anchors of a table that runs over several pages, and for
 * finding that table again. The constructor reads the first and last segments of the passed
 * definition, fills the missing parts of the last segment, and records each table's page position
 * in twips. When an anchor is picked, the table's offsets are recomputed so that it stays where it
 * is on the page. Apply runs a FindTableModel with the recognition service. The dialog closes with
 * Yes only when the result has no error and is not a single-page table.
 */
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Resources;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    /// <summary>
    /// The four anchor slots map onto the segments like this: firstAnchor is the first segment's
    /// start, endOnOtherPagesAnchor is the first segment's end, firstOnOtherPagesAnchor is the last
    /// segment's start, and endAnchor is the last segment's end.
    /// </summary>
    public class EditMultipageTableDialogVM : ViewModelBase
    {
        public const string WrappedAnchorsPropertyName = "WrappedAnchors";
        public const string WrappedElementsPropertyName = "WrappedElements";

        public RelayCommand ButtonApplyClick { get; set; }
        public RelayCommand ButtonCancelClick { get; set; }
        public RelayCommand<KeyEventArgs> KeyUp { get; set; }

        /// <summary>
        /// Called with the dialog result and this view model before the Closing event fires.
        /// </summary>
        private Action<MessageBoxResult, EditMultipageTableDialogVM> closeCallback;

        /// <summary>
        /// Explicit add/remove over a private field, so the event is raised only from
        /// RaiseDialogClosedEvent.
        /// </summary>
        private event Action closing;
        public event Action Closing
        {
            add
            {
                this.closing += value;
            }
            remove
            {
                this.closing -= value;
            }
        }

        /// <summary>
        /// Only the first and last segments are read or written by this class; any segments between
        /// them are left as they were passed.
        /// </summary>
        private RecognizeActConfig recConfig;
        private TableSegmentDefinition firstSegmentDef;
        private TableSegmentDefinition lastSegmentDef;

        private bool createNewTable;

        /// <summary>
        /// Baseline taken in StoreInitialValues before SetSelection can change anchor types;
        /// HasChanges compares the current picks against it.
        /// </summary>
        private AnchorType initialStartAnchorType;
        private AnchorType initialStartAnchorOnOtherPagesType;
        private AnchorType initialEndAnchorOnOtherPagesType;

        private Guid initialStartAnchorDef;
        private Guid initialStartAnchorOnOtherPagesDef;
        private Guid initialEndAnchorDef;
        private Guid initialEndAnchorOnOtherPagesDef;

        /// <summary>
        /// Page positions in twips: the anchor point plus the stored offset. Changing an anchor
        /// keeps these fixed and derives new offsets from them.
        /// </summary>
        private Point firstTablePos;
        private Point firstTableEndPos;
        private Point lastTablePos;
        private Point lastTableEndPos;

        /// <summary>
        /// Throws ArgumentException if there are fewer than two segments, or if the first segment
        /// lacks a table zone definition or a table zone. The last segment may lack both; they are
        /// created here.
        /// </summary>
        public EditMultipageTableDialogVM(bool createNewTable, RecognizeActConfig recConfig, MultiPageTableDefinition multiPageTableDef, Action<MessageBoxResult, EditMultipageTableDialogVM> callback)
        {
            if (multiPageTableDef.Segments.Count < 2)
                throw new ArgumentException("EditMultipageTableDialogVM constructor needs at least two TableSegmentDef instances in the passed MultiPageTableDefinition!");

            this.closeCallback = callback;

            this.recConfig = recConfig;
            this.multiPageTableDef = multiPageTableDef;

            this.firstSegmentDef = multiPageTableDef.Segments[0];
            if (firstSegmentDef.SegmentTableZoneDef == null)
                throw new ArgumentException("TableZoneDef of first segment is empty.");
            if (firstSegmentDef.SegmentTableZone == null)
                throw new ArgumentException("TableZone of first segment is empty.");

            this.lastSegmentDef = multiPageTableDef.Segments[multiPageTableDef.Segments.Count - 1];

            // Apply is enabled only while CanApply holds, so every change that affects CanApply
            // calls RaiseCanExecuteChanged.
            this.ButtonApplyClick = new RelayCommand(OnApply, CanApply);
            this.ButtonCancelClick = new RelayCommand(() => { this.RaiseDialogClosedEvent(MessageBoxResult.Cancel); });
            // Enter runs the same table search as Apply when Apply is allowed; Escape
            // closes with Cancel.
            this.KeyUp = new RelayCommand<KeyEventArgs>((KeyEventArgs e) =>
            {
                if (e.Key == Key.Enter)
                {
                    if (this.CanApply())
                        this.OnApply();
                }
                else if (e.Key == Key.Escape)
                {
                    this.RaiseDialogClosedEvent(MessageBoxResult.Cancel);
                }
            });

            // The order below matters. CreateAnchorVMs reads the elements that FillAnchors adds.
            // FillSegmentsWithMissingValues uses the zone def Guid and the last-table positions
            // that StoreInitialValues sets. SetSelection needs both anchor lists.
            this.createNewTable = createNewTable;
            FillAnchors();
            CreateAnchorVMs();
            StoreInitialValues();
            FillSegmentsWithMissingValues();

            // Runs after StoreInitialValues, because SetSelection may overwrite anchor types with
            // Offset and the baseline must hold the values from before that.
            SetSelection();
        }

        /// <summary>
        /// Records the starting anchor types and Guids, creates any missing last-segment zone def
        /// or page size, and computes page positions in twips for both tables.
        /// </summary>
        private void StoreInitialValues()
        {
            initialStartAnchorType = firstSegmentDef.SegmentTableZoneDef.AnchorType;
            initialEndAnchorOnOtherPagesType = firstSegmentDef.SegmentTableZoneDef.EndAnchorType;

            // A last segment without a zone def gets a new one with a fresh Guid and Invalid start
            // and end types. Later code reads its AnchorType and Guids.
            if (lastSegmentDef.SegmentTableZoneDef == null)
            {
                lastSegmentDef.SegmentTableZoneDef = new TableZoneDef
                {
                    Guid = Guid.NewGuid(),
                    AnchorType = AnchorType.Invalid,
                    EndAnchorType = AnchorType.Invalid
                };
            }

            // Gives the last segment its own copy of the first page size, because anchor points
            // and twip conversion need a PageSize.
            if (lastSegmentDef.PageSize == null)
            {
                lastSegmentDef.PageSize = Clone(firstSegmentDef.PageSize);
            }

            // Read after the zone def may have been created, so a new last segment records Invalid
            // here.
            initialStartAnchorOnOtherPagesType = lastSegmentDef.SegmentTableZoneDef.AnchorType;

            initialStartAnchorDef = firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid;
            initialEndAnchorDef = lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid;
            initialEndAnchorOnOtherPagesDef = firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid;
            initialStartAnchorOnOtherPagesDef = lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid;

            // Anchor points come back in the page size unit and are converted to twips before the
            // box offset is added. Example: anchor point (1000, 2000) plus box Left/Top (300, 500)
            // gives firstTablePos (1300, 2500).
            Point anchorPointPx = recConfig.GetAnchorPoint(firstSegmentDef.PageSize, initialStartAnchorType, firstSegmentDef.StartAnchor);
            Point endPoint = recConfig.GetAnchorPoint(firstSegmentDef.PageSize, initialEndAnchorOnOtherPagesType, firstSegmentDef.EndAnchor);

            firstTablePos = AddPoints(ConvertPointToTwip(firstSegmentDef, ref anchorPointPx), GetPoint(firstSegmentDef.SegmentTableZone));
            firstTableEndPos = AddPoints(ConvertPointToTwip(firstSegmentDef, ref endPoint), GetEndPoint(firstSegmentDef.SegmentTableZone));
            // An existing table keeps its own later-page rectangle. A new one, or one whose last
            // segment has no box yet, starts with the later-page table at the same place as the
            // first-page table.
            if (!createNewTable && lastSegmentDef.SegmentTableZone != null && lastSegmentDef.SegmentTableZone.BoundingBox != null)
            {
                Point secondPageOne = recConfig.GetAnchorPoint(lastSegmentDef.PageSize, initialStartAnchorOnOtherPagesType, lastSegmentDef.StartAnchor);
                // The later-page end point is computed with AnchorType.Offset rather than with the
                // stored EndAnchorType.
                Point secondPageEnd = recConfig.GetAnchorPoint(lastSegmentDef.PageSize, AnchorType.Offset, lastSegmentDef.EndAnchor);

                lastTablePos = AddPoints(ConvertPointToTwip(lastSegmentDef, ref secondPageOne), GetPoint(lastSegmentDef.SegmentTableZone));
                lastTableEndPos = AddPoints(ConvertPointToTwip(lastSegmentDef, ref secondPageEnd), GetEndPoint(lastSegmentDef.SegmentTableZone));
            }
            else
            {
                lastTablePos = firstTablePos;
                lastTableEndPos = firstTableEndPos;
            }

        }

        /// <summary>
        /// Returns a new Area with the same Unit, Height and Width, so the last segment does not
        /// share the first segment's object.
        /// </summary>
        RalviVik.WAFServices.DataContracts.Common.Area Clone(RalviVik.WAFServices.DataContracts.Common.Area area)
        {
            return new Area
            {
                Unit = area.Unit,
                Height = area.Height,
                Width = area.Width
            };
        }

        /// <summary>
        /// Matches the stored Guids back to list entries and, for each match that wraps a real
        /// anchor definition, copies that definition onto the segment.
        /// </summary>
        private void SetSelection()
        {
            // Matching on both Guid and type picks the right entry among the system entries as
            // well as among the real anchors.
            firstAnchor = WrappedAnchors.FirstOrDefault(i => i.Guid == firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid &&
                                                            i.AType == firstSegmentDef.SegmentTableZoneDef.AnchorType);
            // The end anchor is looked up by Guid only, and in WrappedElements, which holds real
            // anchors only.
            endAnchor = WrappedElements.FirstOrDefault(i => i.Guid == lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid);
            firstOnOtherPagesAnchor = WrappedAnchors.FirstOrDefault(i => i.Guid == lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid
                                                                        && i.AType == lastSegmentDef.SegmentTableZoneDef.AnchorType);
            endOnOtherPagesAnchor = WrappedAnchors.FirstOrDefault(i => i.Guid == firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid
                                                                        && i.AType == firstSegmentDef.SegmentTableZoneDef.EndAnchorType);

            // When a real anchor definition is matched, the zone's anchor type is set to Offset.
            firstSegmentDef.StartAnchorDef = firstAnchor is AnchorElementVM ? ((AnchorElementVM)firstAnchor).AnchorDef : null;
            if (firstSegmentDef.StartAnchorDef != null)
            {
                firstSegmentDef.SegmentTableZoneDef.AnchorType = AnchorType.Offset;
            }

            firstSegmentDef.EndAnchorDef = endOnOtherPagesAnchor is AnchorElementVM ? ((AnchorElementVM)endOnOtherPagesAnchor).AnchorDef : null;
            if (firstSegmentDef.EndAnchorDef != null)
            {
                firstSegmentDef.SegmentTableZoneDef.EndAnchorType = AnchorType.Offset;
            }

            lastSegmentDef.StartAnchorDef = firstOnOtherPagesAnchor is AnchorElementVM ? ((AnchorElementVM)firstOnOtherPagesAnchor).AnchorDef : null;
            if (lastSegmentDef.StartAnchorDef != null)
            {
                lastSegmentDef.SegmentTableZoneDef.AnchorType = AnchorType.Offset;
            }

            lastSegmentDef.EndAnchorDef = endAnchor == null ? null : endAnchor.AnchorDef;
            if (lastSegmentDef.EndAnchorDef != null)
            {
                lastSegmentDef.SegmentTableZoneDef.EndAnchorType = AnchorType.Offset;
            }

            // Tells bound selectors to re-read their indexes, since the fields were set directly
            // and not through the setters.
            RaisePropertyChanged("FirstAnchorIndex");
            RaisePropertyChanged("EndAnchorIndex");
            RaisePropertyChanged("FirstOnOtherPagesAnchorIndex");
            RaisePropertyChanged("EndOnOtherPagesAnchorIndex");
        }

        /// <summary>
        /// Wraps each anchor definition of the config that is not transient; transient ones never
        /// appear in either list.
        /// </summary>
        private void FillAnchors()
        {
            foreach (AnchorDef anchorDef in recConfig.Body.AnchorDefs)
            {
                if (!anchorDef.IsTransient)
                    wrappedElements.Add(new AnchorElementVM(anchorDef));
            }
        }

        private Point AddPoints(Point point1, Point point2)
        {
            return new Point(point1.X + point2.X, point1.Y + point2.Y);
        }

        /// <summary>
        /// Converts the box's Top/Left from the box's own unit to twips; the result is an offset
        /// from the start anchor, not a page position.
        /// </summary>
        private Point GetPoint(TableZone tableZone)
        {
            LengthUnit origUnit = tableZone.BoundingBox.Unit;
            double y = LengthUnitConvertor.ConvertAbsToAbs(origUnit, LengthUnit.Twip, tableZone.BoundingBox.Top, 150);
            double x = LengthUnitConvertor.ConvertAbsToAbs(origUnit, LengthUnit.Twip, tableZone.BoundingBox.Left, 150);
            return new Point(x, y);
        }
        /// <summary>
        /// Reads the zone's Right and Bottom distances, which are offsets from the end anchor, and
        /// converts them using the bounding box unit.
        /// </summary>
        private Point GetEndPoint(TableZone tableZone)
        {
            LengthUnit origUnit = tableZone.BoundingBox.Unit;
            double y = LengthUnitConvertor.ConvertAbsToAbs(origUnit, LengthUnit.Twip, tableZone.Bottom.Length, 150);
            double x = LengthUnitConvertor.ConvertAbsToAbs(origUnit, LengthUnit.Twip, tableZone.Right.Length, 150);
            return new Point(x, y);
        }

        /// <summary>
        /// Recomputes the zone's box and its Right/Bottom from the stored page positions and the
        /// segment's current anchors, so the table does not move on the page when an anchor
        /// changes. Example: start (1300, 2500), end (4300, 5500), new start anchor at (800, 2200)
        /// gives Left 500, Top 300, Width 3000, Height 3000.
        /// </summary>
        private void ComputeTableBoundingBox(TableSegmentDefinition segmentDef)
        {
            bool isFirst = segmentDef == firstSegmentDef;
            Point startPoint = isFirst ? firstTablePos : lastTablePos;
            Point endPoint = isFirst ? firstTableEndPos : lastTableEndPos;

            // Reads segmentDef.StartAnchor, EndAnchor and the zone def types, so callers must
            // update those first.
            Point tableAnchorPointPx = recConfig.GetAnchorPoint(segmentDef.PageSize, segmentDef.SegmentTableZoneDef.AnchorType, segmentDef.StartAnchor);

            Point tableAnchorEndPointPx = recConfig.GetAnchorPoint(segmentDef.PageSize, segmentDef.SegmentTableZoneDef.EndAnchorType, segmentDef.EndAnchor);

            Point tableAnchorPoint = ConvertPointToTwip(segmentDef, ref tableAnchorPointPx);
            Point tableAnchorEndPoint = ConvertPointToTwip(segmentDef, ref tableAnchorEndPointPx);

            // Width and Height come from the two page positions and do not depend on either
            // anchor.
            TableZone zone = segmentDef.SegmentTableZone;
            zone.BoundingBox = new MeasuredRectangle
            {
                Unit = LengthUnit.Twip,
                Top = startPoint.Y - tableAnchorPoint.Y,
                Left = startPoint.X - tableAnchorPoint.X,
                Height = endPoint.Y - startPoint.Y,
                Width = endPoint.X - startPoint.X
            };

            // Right and Bottom are measured from the end anchor point, while Top and Left are
            // measured from the start anchor.
            segmentDef.SegmentTableZone.Right = new Distance
            {
                Length = endPoint.X - tableAnchorEndPoint.X,
                Unit = LengthUnit.Twip
            };

            segmentDef.SegmentTableZone.Bottom = new Distance
            {
                Length = endPoint.Y - tableAnchorEndPoint.Y,
                Unit = LengthUnit.Twip
            };
        }

        /// <summary>
        /// Converts both coordinates from the segment's page size unit to twips, with the same 150
        /// argument used throughout this class.
        /// </summary>
        private static Point ConvertPointToTwip(TableSegmentDefinition segmentDef, ref Point anchorPointPx)
        {
            return new Point(
                    LengthUnitConvertor.ConvertAbsToAbs(segmentDef.PageSize.Unit, LengthUnit.Twip, anchorPointPx.X, 150),
                    LengthUnitConvertor.ConvertAbsToAbs(segmentDef.PageSize.Unit, LengthUnit.Twip, anchorPointPx.Y, 150)
                );
        }

        /// <summary>
        /// Returns null for an empty Guid, when no face layout anchor has that DefGuid, or when the
        /// search throws.
        /// </summary>
        private Anchor GetAnchor(Guid anchorDefGuid)
        {
            if (anchorDefGuid == Guid.Empty)
            {
                return null;
            }

            try
            {
                // Searches the anchors of every face layout and returns the first anchor whose
                // DefGuid matches.
                return this.recConfig.Body.FaceLayouts.SelectMany(f => f.Anchors).FirstOrDefault(a => a.DefGuid == anchorDefGuid);
            }
            catch { return null; }
        }

        /// <summary>
        /// Gives the last segment a table zone or bounding box if it lacks one. In those cases
        /// StoreInitialValues has already set the last-table positions to copies of the first
        /// table's.
        /// </summary>
        private void FillSegmentsWithMissingValues()
        {
            if (lastSegmentDef.SegmentTableZone == null)
            {
                // The new zone is tied to the zone def through DefGuid and gets its own new Guid.
                lastSegmentDef.SegmentTableZone = new TableZone()
                {
                    DefGuid = lastSegmentDef.SegmentTableZoneDef.Guid,
                    Guid = Guid.NewGuid(),
                    BoundingBox = GetLastTableBox(),
                    Bottom = GetLastTableBottom(),
                    Right = GetLastTableRight()
                };
            }
            else if (lastSegmentDef.SegmentTableZone.BoundingBox == null)
            {
                lastSegmentDef.SegmentTableZone.BoundingBox = GetLastTableBox();
                lastSegmentDef.SegmentTableZone.Bottom = GetLastTableBottom();
                lastSegmentDef.SegmentTableZone.Right = GetLastTableRight();
            }
        }

        /// <summary>
        /// Uses page positions in twips directly as Top/Left, with no anchor subtracted;
        /// ComputeTableBoundingBox makes them anchor-relative once an anchor is set for this
        /// segment.
        /// </summary>
        private MeasuredRectangle GetLastTableBox()
        {
            return new MeasuredRectangle
            {
                Unit = LengthUnit.Twip,
                Height = lastTableEndPos.Y - lastTablePos.Y,
                Width = lastTableEndPos.X - lastTablePos.X,
                Top = lastTablePos.Y,
                Left = lastTablePos.X,
            };
        }

        private Distance GetLastTableRight()
        {
            return new Distance
            {
                Unit = LengthUnit.Twip,
                Length = lastTableEndPos.X
            };
        }

        private Distance GetLastTableBottom()
        {
            return new Distance
            {
                Unit = LengthUnit.Twip,
                Length = lastTableEndPos.Y
            };
        }

        /// <summary>
        /// Gives access to the application-wide main view model; OnApply uses it to reach the
        /// recognition service.
        /// </summary>
        public static MainViewModel Main
        {
            get
            {
                return ViewModelLocator.MainStatic;
            }
        }

        public bool CreateNewTable
        {
            get
            {
                return this.createNewTable;
            }
        }

        /// <summary>
        /// Set to false while a table search is running and back to true when it ends.
        /// </summary>
        private bool windowIsEnabled = true;

        public bool WindowIsEnabled
        {
            get
            {
                return windowIsEnabled;
            }
            private set
            {
                windowIsEnabled = value;
                this.RaisePropertyChanged("WindowIsEnabled");
            }
        }

        private MultiPageTableDefinition multiPageTableDef;

        public MultiPageTableDefinition MultiPageTableDefinition
        {
            get
            {
                return this.multiPageTableDef;
            }
        }

        /// <summary>
        /// Set by VerifyAndSaveResult before the dialog closes, so the close callback can read it.
        /// </summary>
        public FindTableResult FindTableResult { get; private set; }

        /// <summary>
        /// Index into WrappedAnchors of the first-page start anchor, or -1 when none is picked.
        /// </summary>
        public int FirstAnchorIndex
        {
            get
            {
                if (firstAnchor == null)
                    return -1;

                return this.GetIndexOfAnchor(firstAnchor);
            }
            set
            {
                // Cleared first, so only a real anchor entry leaves a definition behind.
                firstSegmentDef.StartAnchorDef = null;

                if (value >= 0)
                {
                    // Values past the end of WrappedAnchors throw from the collection indexer.
                    firstAnchor = WrappedAnchors[value];

                    if (firstAnchor is AnchorElementVM)
                    {
                        firstSegmentDef.StartAnchorDef = ((AnchorElementVM)firstAnchor).AnchorDef;
                        firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid = ((AnchorElementVM)firstAnchor).AnchorDef.Guid;
                    }
                    else
                    {
                        // System entries carry no definition, so the Guid is emptied and the type
                        // alone places the table.
                        firstSegmentDef.StartAnchorDef = null;
                        firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid = Guid.Empty;
                    }

                    firstSegmentDef.SegmentTableZoneDef.AnchorType = firstAnchor.AType;
                }
                else
                {
                    firstAnchor = null;
                    // A negative index clears the pick and sets the type to Invalid.
                    firstSegmentDef.SegmentTableZoneDef.AnchorType = AnchorType.Invalid;
                }

                // The anchor must be resolved before ComputeTableBoundingBox, which reads it.
                // Clearing ErrorMessage lets the user try Apply again after a failed search.
                firstSegmentDef.StartAnchor = this.GetAnchor(firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid);
                this.ComputeTableBoundingBox(firstSegmentDef);
                this.ErrorMessage = null;
                ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns -1 if IndexOf throws, and IndexOf itself returns -1 when the entry is missing.
        /// </summary>
        private int GetIndexOfAnchor(IAnchorElementVM anchor)
        {
            try
            {
                return WrappedAnchors.IndexOf(anchor);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Unlike the other three, this index counts into WrappedElements (real anchors only), so
        /// the last-page end must always be a real anchor and its type is always Offset.
        /// </summary>
        public int EndAnchorIndex
        {
            get
            {
                if (endAnchor == null)
                    return -1;

                return wrappedElements.IndexOf(endAnchor);
            }
            set
            {
                if (value >= 0)
                {
                    // Out-of-range values throw from the collection indexer.
                    endAnchor = wrappedElements[value];
                    lastSegmentDef.EndAnchorDef = endAnchor.AnchorDef;
                    lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid = endAnchor.AnchorDef.Guid;
                    lastSegmentDef.SegmentTableZoneDef.EndAnchorType = AnchorType.Offset;
                }
                else
                {
                    endAnchor = null;
                    lastSegmentDef.EndAnchorDef = null;
                    lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid = Guid.Empty;
                    lastSegmentDef.SegmentTableZoneDef.EndAnchorType = AnchorType.Invalid;
                }

                lastSegmentDef.EndAnchor = GetAnchor(lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid);
                this.ComputeTableBoundingBox(lastSegmentDef);
                this.ErrorMessage = null;
                ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Start anchor on later pages; it is stored on the last segment and indexes
        /// WrappedAnchors.
        /// </summary>
        public int FirstOnOtherPagesAnchorIndex
        {
            get
            {
                if (firstOnOtherPagesAnchor == null)
                    return -1;

                return this.WrappedAnchors.IndexOf(firstOnOtherPagesAnchor);
            }
            set
            {
                lastSegmentDef.StartAnchorDef = null;
                if (value >= 0)
                {
                    firstOnOtherPagesAnchor = WrappedAnchors[value];

                    if (firstOnOtherPagesAnchor is AnchorElementVM)
                    {
                        lastSegmentDef.StartAnchorDef = ((AnchorElementVM)firstOnOtherPagesAnchor).AnchorDef;
                        lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid = ((AnchorElementVM)firstOnOtherPagesAnchor).AnchorDef.Guid;
                    }
                    else
                    {
                        lastSegmentDef.StartAnchorDef = null;
                        lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid = Guid.Empty;
                    }
                    lastSegmentDef.SegmentTableZoneDef.AnchorType = firstOnOtherPagesAnchor.AType;
                }
                else
                {
                    firstOnOtherPagesAnchor = null;
                    lastSegmentDef.SegmentTableZoneDef.AnchorType = AnchorType.Invalid;
                }

                lastSegmentDef.StartAnchor = GetAnchor(lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid);
                this.ComputeTableBoundingBox(lastSegmentDef);
                this.ErrorMessage = null;
                ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// End anchor on later pages; it is stored on the first segment's end and indexes
        /// WrappedAnchors.
        /// </summary>
        public int EndOnOtherPagesAnchorIndex
        {
            get
            {
                if (endOnOtherPagesAnchor == null)
                    return -1;

                return this.WrappedAnchors.IndexOf(endOnOtherPagesAnchor);
            }
            set
            {
                firstSegmentDef.EndAnchorDef = null;
                if (value >= 0)
                {
                    endOnOtherPagesAnchor = WrappedAnchors[value];

                    if (endOnOtherPagesAnchor is AnchorElementVM)
                    {
                        firstSegmentDef.EndAnchorDef = ((AnchorElementVM)endOnOtherPagesAnchor).AnchorDef;
                        firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid = ((AnchorElementVM)endOnOtherPagesAnchor).AnchorDef.Guid;
                    }
                    else
                    {
                        firstSegmentDef.EndAnchorDef = null;
                        firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid = Guid.Empty;
                    }
                    firstSegmentDef.SegmentTableZoneDef.EndAnchorType = endOnOtherPagesAnchor.AType;
                }
                else
                {
                    endOnOtherPagesAnchor = null;
                    firstSegmentDef.SegmentTableZoneDef.EndAnchorType = AnchorType.Invalid;
                }

                firstSegmentDef.EndAnchor = GetAnchor(firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid);
                this.ComputeTableBoundingBox(firstSegmentDef);
                this.ErrorMessage = null;
                ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Each of these four returns Offset when its slot is empty, and otherwise the picked
        /// entry's type. HasChanges compares against them.
        /// </summary>
        public AnchorType TableStartAnchorType
        {
            get
            {
                if (firstAnchor == null)
                    return AnchorType.Offset;
                return firstAnchor.AType;
            }
        }

        public AnchorType TableEndAnchorType
        {
            get
            {
                if (endAnchor == null)
                    return AnchorType.Offset;
                return endAnchor.AType;
            }
        }

        public AnchorType SegmentStartAnchorType
        {
            get
            {
                if (firstOnOtherPagesAnchor == null)
                    return AnchorType.Offset;
                return firstOnOtherPagesAnchor.AType;
            }
        }

        public AnchorType SegmentEndAnchorType
        {
            get
            {
                if (endOnOtherPagesAnchor == null)
                    return AnchorType.Offset;
                return endOnOtherPagesAnchor.AType;
            }
        }

        /// <summary>
        /// Null when a system entry is picked, since only AnchorElementVM wraps a definition.
        /// </summary>
        public AnchorDef TableStartAnchorDef
        {
            get
            {
                if (firstAnchor is AnchorElementVM)
                {
                    return ((AnchorElementVM)firstAnchor).AnchorDef;
                }
                return null;
            }
        }

        /// <summary>
        /// There is no null check here, so an end anchor must be picked before this is read.
        /// </summary>
        public AnchorDef TableEndAnchorDef
        {
            get
            {
                return endAnchor.AnchorDef;
            }
        }

        public AnchorDef SegmentStartAnchorDef
        {
            get
            {
                if (firstOnOtherPagesAnchor is AnchorElementVM)
                {
                    return ((AnchorElementVM)firstOnOtherPagesAnchor).AnchorDef;
                }
                return null;
            }
        }

        public AnchorDef SegmentEndAnchorDef
        {
            get
            {
                if (endOnOtherPagesAnchor is AnchorElementVM)
                {
                    return ((AnchorElementVM)endOnOtherPagesAnchor).AnchorDef;
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the column count of the table definition. Setting a different count replaces every
        /// column with new ones of equal width: the first segment's box width divided by the count.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.MultiPageTableDefinition.TableDef.Columns.Count;
            }
            set
            {
                if (value != ColumnCount)
                {
                    // Example: a box 3000 twips wide and a value of 3 give 1000 twips per column,
                    // converted with ConvertToPix because the unit is not Absolute. A value of 0
                    // adds no columns, so all columns are removed.
                    double newWidth = firstSegmentDef.SegmentTableZone.BoundingBox.Width / value;
                    if (firstSegmentDef.SegmentTableZone.BoundingBox.Unit != LengthUnit.Absolute)
                    {
                        newWidth = LengthUnitConvertor.ConvertToPix(firstSegmentDef.SegmentTableZone.BoundingBox.Unit, newWidth, 150);
                    }
                    this.MultiPageTableDefinition.TableDef.Columns.Clear();
                    for (int i = 0; i < value; ++i)
                    {
                        ColumnDef column = ColumnDefFactory.Create();
                        column.Width.Length = newWidth;
                        column.Width.Unit = LengthUnit.Absolute;
                        this.MultiPageTableDefinition.TableDef.Columns.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// Plain stored value with no change notification; this class neither reads nor limits it.
        /// </summary>
        private int maxColumnCount;
        public int MaxColumnCount
        {
            get
            {
                return this.maxColumnCount;
            }
            set
            {
                this.maxColumnCount = value;
            }
        }

        /// <summary>
        /// The column count can be set only when a new table is created.
        /// </summary>
        public Visibility ColumnCountVisibility
        {
            get
            {
                if (this.createNewTable)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        private ObservableCollection<IAnchorElementVM> wrappedAnchors = new ObservableCollection<IAnchorElementVM>();
        public ObservableCollection<IAnchorElementVM> WrappedAnchors
        {
            get
            {
                return wrappedAnchors;
            }
        }

        /// <summary>
        /// Rebuilds the selectable list: the four system entries always come first. If any real
        /// anchors exist, a single Offset entry follows and then the anchors, so real anchors start
        /// at index 5.
        /// </summary>
        private void CreateAnchorVMs()
        {
            WrappedAnchors.Clear();

            foreach (SystemElementVM sysElem in GetSystemAnchors())
                WrappedAnchors.Add(sysElem);

            if (WrappedElements != null
                && WrappedElements.Count > 0)
            {
                // The range variable's type casts each element; only those whose node type is
                // Anchor are kept. The query is deferred and is enumerated twice below.
                IEnumerable<AnchorElementVM> filteredAnchors = from AnchorElementVM e in WrappedElements
                                                               where e.ENT == ElementNodeType.Anchor
                                                               select e;

                if (filteredAnchors.Count() > 0)
                {
                    // Added only when at least one real anchor follows it.
                    wrappedAnchors.Add(new SystemElementVM(true, AnchorType.Offset));
                    foreach (AnchorElementVM anc in filteredAnchors)
                        WrappedAnchors.Add(anc);
                }
            }

        }

        private ObservableCollection<AnchorElementVM> wrappedElements = new ObservableCollection<AnchorElementVM>();

        public ObservableCollection<AnchorElementVM> WrappedElements
        {
            get
            {
                return wrappedElements;
            }
            set
            {
                if (wrappedElements == value)
                    return;

                wrappedElements = value;
            }
        }

        /// <summary>
        /// Returns new instances on each call, with the Invalid, Absolute, Left and Right system
        /// entries in that order.
        /// </summary>
        private List<SystemElementVM> GetSystemAnchors()
        {
            return new List<SystemElementVM>()
            {
                new SystemElementVM(false,AnchorType.Invalid),
                new SystemElementVM(false,AnchorType.Absolute),
                new SystemElementVM(false,AnchorType.Left),
                new SystemElementVM(false,AnchorType.Right),
            };
        }

        /// <summary>
        /// Both texts are looked up by key in the application's localization on each read.
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_Title");
            }
        }

        public string MainInstruction
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_MainInstruction");
            }
        }

        private AnchorElementVM endAnchor;
        private IAnchorElementVM firstAnchor;
        private IAnchorElementVM firstOnOtherPagesAnchor;
        private IAnchorElementVM endOnOtherPagesAnchor;

        /// <summary>
        /// Apply needs all four anchors set, no error shown, and either a new table or a change
        /// from the starting values.
        /// </summary>
        private bool CanApply()
        {
            if (endAnchor != null
                && firstOnOtherPagesAnchor != null
                && firstAnchor != null
                && endOnOtherPagesAnchor != null
                && errorMessage == null
                && HasChanges)
                return true;

            return false;
        }

        /// <summary>
        /// Always true for a new table; otherwise true if any start or end type or anchor Guid
        /// differs from what StoreInitialValues recorded.
        /// </summary>
        private bool HasChanges
        {
            get
            {
                if (createNewTable)
                    return true;

                bool result = initialStartAnchorType != this.TableStartAnchorType ||
                        initialStartAnchorOnOtherPagesType != this.SegmentStartAnchorType ||
                        initialEndAnchorOnOtherPagesType != this.SegmentEndAnchorType ||
                        initialStartAnchorDef != firstSegmentDef.SegmentTableZoneDef.AnchorDefGuid ||
                        initialEndAnchorDef != lastSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid ||
                        initialEndAnchorOnOtherPagesDef != firstSegmentDef.SegmentTableZoneDef.EndAnchorDefGuid ||
                        initialStartAnchorOnOtherPagesDef != lastSegmentDef.SegmentTableZoneDef.AnchorDefGuid;
                return result;
            }
        }

        /// <summary>
        /// Disables the window during the search. An exception thrown synchronously by Execute is
        /// shown as the error and re-enables the window; in every other case OnApplyFinished
        /// re-enables it.
        /// </summary>
        private void OnApply()
        {
            this.WindowIsEnabled = false;
            // Passes this view model, from which the model can read the selected anchors and the
            // table definition, and OnApplyFinished as the completion callback.
            FindTableModel findTableModel = new FindTableModel(Main.Locator.RecognitionService, this, this.OnApplyFinished);
            try
            {
                findTableModel.Execute();
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                this.WindowIsEnabled = true;
            }
        }

        /// <summary>
        /// Checks and stores the result first, so a single-page result already counts as an error
        /// when the UI decides whether to close.
        /// </summary>
        private void OnApplyFinished(FindTableResult result)
        {
            VerifyAndSaveResult(result);
            // Property changes and closing are posted to the dispatcher, so the result may arrive
            // on any thread.
            Deployment.Current.Dispatcher.BeginInvoke(delegate()
            {
                if (result.Error != null)
                {
                    this.ErrorMessage = result.Error.Message;
                }
                else
                {
                    this.RaiseDialogClosedEvent(MessageBoxResult.Yes);
                }
                this.WindowIsEnabled = true;
            }
            );
        }

        /// <summary>
        /// A result without an error but with exactly one segment is given a localized single-page
        /// error, so the dialog stays open.
        /// </summary>
        private void VerifyAndSaveResult(FindTableResult result)
        {
            this.FindTableResult = result;
            if (result.Error == null)
            {
                if (result.MultiPageTableDefinition != null
                    && result.MultiPageTableDefinition.Segments.Count == 1)
                {
                    result.Error = new Exception(PrinterLanguages.DWPC_EditMultipageTable_Fault_SinglePage);
                }
            }
        }

        /// <summary>
        /// Raises ErrorMessageVisibility along with the message and refreshes Apply, because
        /// CanApply requires no error.
        /// </summary>
        private string errorMessage;
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.errorMessage = value;
                this.RaisePropertyChanged("ErrorMessage");
                this.RaisePropertyChanged("ErrorMessageVisibility");
                this.ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        public Visibility ErrorMessageVisibility
        {
            get
            {
                if (this.errorMessage != null)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Runs the callback first and then the Closing event; either one may be missing.
        /// </summary>
        private void RaiseDialogClosedEvent(MessageBoxResult mBoxResult)
        {
            if (closeCallback != null)
                closeCallback(mBoxResult, this);

            if (closing != null)
                closing();
        }
    }
}
