/*
 * Translates between the configurator's editor objects and the recognition service's DTOs, in both
 * directions. Outbound, editor zones and anchors become service zones, zone lists and text
 * searches, with bounding boxes in whole millimeters and 1-based page numbers turned into 0-based
 * indexes. Inbound, service zone results are dispatched by runtime type into editor results,
 * results that share an id are merged, and found zones become anchor results. For multipage
 * tables, each page result becomes a table segment: its definition takes anchor types from the
 * dialog, and its table zone is placed in 150 dpi pixels relative to its start and end anchor
 * points. The class keeps no state; every method works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Controls.Dialog;
using RalviVik.Recognition;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// Converts between editor objects and the DTOs of the recognition service
    /// </summary>
    public static class DesktopAdapter
    {
        #region Zones

        /// <summary>
        /// Create a
        /// <see cref="RalviVik.Recognition.TableZone"></see>
        ///  from a RecZone.
        /// </summary>
        /// <param name="recZone">Recognition Zone in the current UI.</param>
        /// <returns></returns>
        public static RalviVik.Recognition.TableZone CreateTableZone(RecZone recZone)
        {
            var refZone = new RalviVik.Recognition.TableZone();
            // recZone.ZoneDef must be a TableZoneDef. For any other definition `as` yields null,
            // and reading SearchStrategy below then throws a NullReferenceException.
            var refDef = recZone.ZoneDef as TableZoneDef;
            refZone.ZoneType = RalviVik.Recognition.ZoneType.Table;
            refZone.Id = recZone.ZoneId;
            // The editor box is converted to millimeters using the zone's own dpi. The int casts
            // then truncate each side, so 12.9 mm becomes 12.
            var box = recZone.BoundingBox.Convert(LengthUnit.Millimeter, recZone.ResolutionDpi);
            refZone.Height = (int)box.Height;
            refZone.Width = (int)box.Width;
            refZone.Top = (int)box.Top;
            refZone.Left = (int)box.Left;
            // Editor page numbers are 1-based and the service index is 0-based, so page 1 becomes
            // index 0.
            refZone.PageIndex = (int)refDef.SearchStrategy.PageNumber - 1;
            // The direct cast requires a SearchInDocument strategy; any other strategy type throws
            // InvalidCastException. A descending page order tells the service to count pages from
            // the end.
            refZone.ReversePageOrder = ((SearchInDocument)refDef.SearchStrategy).Direction.PageOrder == PageOrderType.Descending;
            var cols = recZone.TableDef.Columns.Count;
            // The array gets one slot per editor column, filled in the same order, so three editor
            // columns give a three-element array.
            refZone.ColumnDefinitions = new ColumnDef[cols];
            for (int i = 0; i < cols; i++)
            {
                refZone.ColumnDefinitions[i] = recZone.TableDef.Columns[i];
            }
            return refZone;
        }

        /// <summary>
        /// Convert a Recognition Zone to a service Zone
        /// </summary>
        /// <param name="recZone">Recognition Zone in the current UI.</param>
        public static RalviVik.Recognition.Zone CreateZone(RecZone recZone)
        {
            // Mirrors CreateTableZone without the columns. The zone type is Barcode when the
            // editor zone is flagged as a barcode zone and Text otherwise.
            var refDef = recZone.ZoneDef;
            var refZone = new RalviVik.Recognition.Zone();
            if (recZone.IsBarcodeZone)
                refZone.ZoneType = RalviVik.Recognition.ZoneType.Barcode;
            else
                refZone.ZoneType = RalviVik.Recognition.ZoneType.Text;
            refZone.Id = recZone.ZoneId;
            // As in CreateTableZone, the millimeter values are truncated to ints, and the strategy
            // cast below has the same SearchInDocument requirement.
            var box = recZone.BoundingBox.Convert(LengthUnit.Millimeter, recZone.ResolutionDpi);
            refZone.Height = (int)box.Height;
            refZone.Width = (int)box.Width;
            refZone.Top = (int)box.Top;
            refZone.Left = (int)box.Left;
            refZone.PageIndex = (int)refDef.SearchStrategy.PageNumber - 1;
            refZone.ReversePageOrder = ((SearchInDocument)refDef.SearchStrategy).Direction.PageOrder == PageOrderType.Descending;
            return refZone;
        }

        /// <summary>
        /// Convert a response back from recognition service to a RecognizeZoneResult for the zone editor
        /// </summary>
        /// <param name="zoneResult"></param>
        /// <returns></returns>
        public static RecognizeZoneResult CreateRecognizeZoneResult(ZoneResult zoneResult)
        {
            // Dispatches on the runtime type of the result. The checks run in the order text,
            // barcode, table, so the first matching type wins.
            var textResult = zoneResult as TextZoneResult;
            if (textResult != null)
            {
                return new RecognizeZoneResult(textResult.Id, textResult.Text)
                {
                    IsTableZone = false,
                    IsBarcodeZone = false,
                    RecognizedBarcodeType = null,
                    RecognizedBarcodes = null
                };
            }
            var barcodeResult = zoneResult as BarcodeZoneResult;
            if (barcodeResult != null)
            {
                // RecognizedBarcodes is left unset here; CreateRecognizeZonesResult fills it with
                // every barcode reported for this id.
                var outP = new RecognizeZoneResult(barcodeResult.Id, barcodeResult.Value)
                {
                    IsTableZone = false,
                    IsBarcodeZone = true,
                    RecognizedBarcodeType = barcodeResult.BarcodeType
                };
                return outP;
            }
            var tableResult = zoneResult as TableZoneResult;
            if (tableResult != null)
            {
                // A table result carries its rows instead of a single value string.
                return new RecognizeZoneResult(tableResult.Id, tableResult.Rows)
                {
                    IsTableZone = true,
                    IsBarcodeZone = false,
                    RecognizedBarcodeType = null,
                    RecognizedBarcodes = null
                };
            }
            // A result of any other type reaches this throw, and so does null, since every `as`
            // test above fails on it.
            throw new Exception("Encountered unknown type of ZoneResult.");
        }

        /// <summary>
        /// Convert a response back from recognition service to a RecognizeZonesResult for the zone editor
        /// </summary>
        public static RecognizeZonesResult CreateRecognizeZonesResult(ZoneResults zoneResults)
        {
            // Holds the ids already turned into a result. Because of this check, the first result
            // with a given id is the one that gets converted.
            var idProcessed = new List<string>();

            var result = new RecognizeZonesResult();

            var blnError = false;
            // Example: results A (barcode X), A (barcode Y), B (text) give two entries. A takes
            // its value and type from X, and its barcode list holds both X and Y.
            foreach (var zoneResult in zoneResults.Results)
              if (!idProcessed.Contains(zoneResult.Id))
              {
                  // Several results may share the same zone id,
                  // therefore only process each zone id once.
                  idProcessed.Add(zoneResult.Id);

                  var res = CreateRecognizeZoneResult(zoneResult);
                  res.RecognizedBarcodes = GetRecognizedBarcodes(zoneResults, zoneResult.Id);
                  result.ZoneResults.Add(res);

                  // Only the first result's error is recorded for an id, because later results
                  // with that id are skipped above.
                  if (!string.IsNullOrEmpty(zoneResult.Error))
                  {
                      blnError = true;
                      res.Error = new RecognitionServiceException(zoneResult.Error);
                  }
              }
            // Per-zone errors stay on each entry. The aggregate error only signals that at least
            // one zone failed, and the result is still returned rather than thrown.
            if (blnError)
            {
                result.Error = new RecognitionServiceException("Recognition of one or more zones failed.");
            }
            return result;
        }

        /// <summary>
        /// Collects every barcode result with the given id, in service order, into Barcode objects.
        /// Results of other types with that id are ignored, and no match gives an empty list rather
        /// than null.
        /// </summary>
        private static List<Barcode> GetRecognizedBarcodes(ZoneResults zoneResults, string requestId)
        {
            var barcodes = new List<Barcode>();
            foreach (var zoneResult in zoneResults.Results)
            {
                if (zoneResult.Id == requestId && zoneResult is BarcodeZoneResult)
                {
                    var bcd = zoneResult as BarcodeZoneResult;
                    var barc = new Barcode();
                    barc.Type = bcd.BarcodeType;
                    barc.Value = bcd.Value;
                    barcodes.Add(barc);
                }
            }
            return barcodes;
        }

        /// <summary>
        /// Create a
        /// <see cref="Zones"></see>
        ///  from a list of
        /// <see cref="RecZone">
        ///  RecZone'
        /// </see>
        /// .
        /// </summary>
        /// <param name="recZones">List of all zones in the current UI.</param>
        /// <returns></returns>
        public static Zones CreateZones(List<RecZone> recZones)
        {
            // The service array has one slot per editor zone, in list order. Zones with a
            // TableZoneDef take the table path with columns; all others take the plain path.
            RalviVik.Recognition.Zone refZone;
            var refZones = new Zones();
            // An empty list yields an empty array.
            refZones.Items = new RalviVik.Recognition.Zone[recZones.Count];
            int i = 0;
            foreach (var recZone in recZones)
            {
                if (recZone.ZoneDef is TableZoneDef)
                {
                    refZone = CreateTableZone(recZone);
                }
                else
                {
                    refZone = CreateZone(recZone);
                }
                refZones.Items[i] = refZone;
                i++;
            }
            return refZones;
        }
        #endregion

        #region Anchors
        /// <summary>
        /// Create a
        /// <see cref="TextSearch"></see>
        ///  from a recAnchor UI element.
        /// </summary>
        /// <param name="recAnchor">Recognition Anchor in the current UI.</param>
        /// <returns></returns>
        public static TextSearch CreateTextSearch(RecAnchor recAnchor)
        {
            // Builds a text search that stops at the first occurrence of the anchor text. The
            // strategy must be a SearchInDocument, since `as` yields null otherwise and reading
            // Direction then throws.
            var refSearch = new TextSearch();
            refSearch.Id = recAnchor.AnchorId;
            refSearch.Text = recAnchor.AnchorDef.SearchString;
            refSearch.FindAllOccurrences = false;
            var strategy = recAnchor.AnchorDef.SearchStrategy as SearchInDocument;
            // Descending page order and right-to-left reading map to the two reverse flags.
            refSearch.ReversePageOrder = strategy.Direction.PageOrder == PageOrderType.Descending;
            refSearch.ReverseSearchDirection = strategy.Direction.ReadingDirection == ReadingDirectionType.RightToLeft;
            // By default the whole document is searched, starting from index 0.
            refSearch.StartPageIndex = 0;
            refSearch.StartPageOnly = false;
            // A SearchOnPage strategy narrows the search to its own page and converts the 1-based
            // page number, so page 3 gives start index 2.
            if (recAnchor.AnchorDef.SearchStrategy is SearchOnPage)
            {
                var pageStrategy = recAnchor.AnchorDef.SearchStrategy as SearchOnPage;
                refSearch.StartPageIndex = pageStrategy.PageNumber - 1;
                refSearch.StartPageOnly = true;
            }
            return refSearch;
        }

        /// <summary>
        /// Create a
        /// <see cref="FindAnchorResult"></see>
        ///  from a zone found by the recognition service.
        /// </summary>
        /// <param name="foundZone">Zone found by the recognition service via the FindText method.</param>
        /// <returns></returns>
        public static FindAnchorResult CreateFindAnchorResult(RalviVik.Recognition.Zone foundZone)
        {
            // Maps a zone found by the service back into an editor anchor result. The values stay
            // in millimeters instead of being converted to pixels, and the unit is recorded on the
            // box.
            var anchor = new FindAnchorResult();
            anchor.PageIndex = foundZone.PageIndex;
            // Ascending is the default; only the service's reverse flag switches it to descending.
            anchor.PageOrder = RalviVik.Jobs.Config.PageOrderType.Ascending;
            if (foundZone.ReversePageOrder)
                anchor.PageOrder = RalviVik.Jobs.Config.PageOrderType.Descending;
            var box = new MeasuredRectangle
            {
                Width = foundZone.Width,
                Height = foundZone.Height,
                Top = foundZone.Top,
                Left = foundZone.Left,
                Unit = LengthUnit.Millimeter
            };
            anchor.BoundingBox = box;
            return anchor;
        }

        #endregion Anchors

        /// <summary>
        /// Pairs the anchor's text search with the zone to read relative to it. The zone goes
        /// through CreateZone, so it is sent without table columns even if its definition is a
        /// table.
        /// </summary>
        public static ZoneSearch CreateZoneSearch(RecZone recZone, RecAnchor recAnchor)
        {
            return new ZoneSearch()
            {
                TextSearch = CreateTextSearch(recAnchor),
                Zone = CreateZone(recZone)
            };
            
        }

        #region MultipageTable

        /// <summary>
        /// Create a MultiPageTableDefinition for the configuration from the dialog and the recognition service result
        /// </summary>
        /// <param name="dialogVM"></param>
        /// <param name="serviceResult"></param>
        /// <returns></returns>
        public static MultiPageTableDefinition CreateMultiPageTableDefinition(EditMultipageTableDialogVM dialogVM, MultipageTableResult serviceResult)
        {
            // Builds a fresh definition. Only TableDef is taken over from the dialog's definition;
            // the segments are rebuilt from the service result.
            MultiPageTableDefinition mpTable = MultiPageTableDefinitionFactory.Create();
            
            //copy all data except the segments from dialogVM.MultiPageTableDefinition for zone edit
            mpTable.TableDef = dialogVM.MultiPageTableDefinition.TableDef;

            //create a table (segment) for each result page
            int tableWidthMm = serviceResult.PageTableResults[0].Table.Width;
            // Every segment takes the width of the first page's table, converted once to pixels at
            // 150 dpi. PageTableResults must hold at least one entry, or indexing element 0 above
            // throws.
            double tableWidthPx = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, tableWidthMm, 150d);
            foreach (TableZoneResult pageResult in serviceResult.PageTableResults)
            {
                // First and last are found by comparing with the array's two ends. A single page
                // result is therefore both first and last, and takes the table start and end
                // anchors.
                bool isFirstSegment = (pageResult == serviceResult.PageTableResults[0]);
                bool isLastSegment = (pageResult == serviceResult.PageTableResults[serviceResult.PageTableResults.Length -1]);
                int pageIndex = pageResult.Table.PageIndex;

                //segment def
                TableSegmentDefinition segmentDef = TableSegmentDefinitionFactory.Create();
                segmentDef.PageIndex = pageIndex;
                // The page size in pixels, indexed by the service's page index, is the frame for
                // corner-based anchor types.
                Area pageSizePx = dialogVM.MultiPageTableDefinition.PageSizes[pageIndex];

                //TableDefs are per page
                TableZoneDef orig_tableDef = null;
                // Through the out parameter, CreateTableZoneDef also returns this page's existing
                // definition when an existing table is edited, or null otherwise. That original is
                // passed on to CreateTableZone.
                TableZoneDef tableDef = CreateTableZoneDef(dialogVM, isFirstSegment, isLastSegment, pageIndex, out orig_tableDef);
                segmentDef.SegmentTableZoneDef = tableDef;

                //anchor in table definition - select one on the dialog
                if (isFirstSegment)
                    segmentDef.StartAnchorDef = dialogVM.TableStartAnchorDef;
                else
                    segmentDef.StartAnchorDef = dialogVM.SegmentStartAnchorDef;

                // An anchor is built only when the definition anchors to a found anchor. For
                // corner-based types it stays null, and GetAnchorPoint uses the page corners
                // instead.
                segmentDef.StartAnchor = null;
                if (tableDef.AnchorType == AnchorType.RelativeToAnchor)
                    segmentDef.StartAnchor = CreateAnchor(pageResult.StartAnchor);

                if (isLastSegment)
                    segmentDef.EndAnchorDef = dialogVM.TableEndAnchorDef;
                else
                    segmentDef.EndAnchorDef = dialogVM.SegmentEndAnchorDef;

                segmentDef.EndAnchor = null;
                if (tableDef.EndAnchorType == AnchorType.RelativeToAnchor)
                    segmentDef.EndAnchor = CreateAnchor(pageResult.EndAnchor);

                //table, TableZone position is relative to the anchors
                segmentDef.SegmentTableZone = CreateTableZone(dialogVM, orig_tableDef, pageResult.Table, tableWidthPx,
                    tableDef.AnchorType, segmentDef.StartAnchor, tableDef.EndAnchorType, segmentDef.EndAnchor, pageSizePx, pageIndex);

                mpTable.Segments.Add(segmentDef);
            }
            
            return mpTable;
        }

        public static RalviVik.Jobs.Config.TableZone CreateTableZone(EditMultipageTableDialogVM dialogVM, TableZoneDef origTableZoneDef,
            RalviVik.Recognition.Zone recZone, double tableWidthPx, AnchorType anchorType, Anchor anchor, 
            AnchorType endAnchorType, Anchor endAnchor, Area pageSizePx, int pageIndex)
        {
            RalviVik.Jobs.Config.TableZone origTableZone = null;
            // When an existing table is edited, the segment on the same page supplies the Guid and
            // child zones to keep. A new table, or a page without a segment, gets a fresh zone.
            if (!dialogVM.CreateNewTable)
            {
                //existing table
                TableSegmentDefinition tbSegmentDef = GetTableSegmentDefinitionForPage(dialogVM.MultiPageTableDefinition.Segments, pageIndex);
                if (tbSegmentDef != null)
                    origTableZone = tbSegmentDef.SegmentTableZone;
            }
                        
            RalviVik.Jobs.Config.TableZone tableZone = TableZoneFactory.Create();
            if (origTableZone != null)
            {
                tableZone.Guid = origTableZone.Guid;
                tableZone.ChildZones = origTableZone.ChildZones;
            }

            // origTableZoneDef is the out value of CreateTableZoneDef. It is null for new tables
            // and for pages without an existing segment.
            if (origTableZoneDef != null)
            {
                tableZone.DefGuid = origTableZoneDef.Guid;
                tableZone.Definition = origTableZoneDef;
            }

            //width
            double recZoneWidthPx = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)recZone.Width, 150d);
            // The stored width is the shared table width, while the height comes from this page's
            // own zone.
            tableZone.BoundingBox.Width = tableWidthPx;

            //height
            double recZoneHeightPx = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)recZone.Height, 150d);
            tableZone.BoundingBox.Height = recZoneHeightPx;

            //position
            //recZone left/top zu pixel ->col
            //anker zu pixel anzeigen
            //von col einfach Anker abziehen -> TableZone;
            
            double texTableLeftPx = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)recZone.Left, 150d);
            double texTableTopPx = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)recZone.Top, 150d);
            // Example: a table at left 300 px, top 500 px, with a start anchor at left 120, top
            // 400, gets a stored Left of 180 and Top of 100. With an anchor type that falls to the
            // default, the point is (0,0) and the values stay absolute.
            Point pPoint = GetAnchorPoint(pageSizePx, anchorType, anchor);
            
            tableZone.BoundingBox.Left = texTableLeftPx - pPoint.X;
            tableZone.BoundingBox.Top = texTableTopPx - pPoint.Y;

            //the right and bottom edges of the table are stored relative to the end anchor point
            Point aPoint = GetAnchorPoint(pageSizePx, endAnchorType, endAnchor);
            // These edges use this page's own width, not the shared one. Example with
            // RelativeToBottomRight on a 1240 x 1754 px page: left 300, width 600, top 500 and
            // height 800 give Right 300 + 600 - 1240 = -340 and Bottom 500 + 800 - 1754 = -454.
            tableZone.Right.Length = texTableLeftPx + recZoneWidthPx - aPoint.X;
            tableZone.Bottom.Length = texTableTopPx + recZoneHeightPx - aPoint.Y;

            return tableZone;
        }

       
        /// <summary>
        /// create an anchor from a zone
        /// </summary>
        /// <param name="anchorRecZone"></param>
        /// <returns></returns>
        public static Anchor CreateAnchor(RalviVik.Recognition.Zone anchorRecZone)
        {
            // Converts each side of the found anchor zone from millimeters to pixels at the same
            // 150 dpi used for the table zones, so anchor and table coordinates can be subtracted
            // from each other.
            Anchor anchor = AnchorFactory.Create();
            anchor.BoundingBox.Left = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)anchorRecZone.Left, 150d);
            anchor.BoundingBox.Top = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)anchorRecZone.Top, 150d);
            anchor.BoundingBox.Width = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)anchorRecZone.Width, 150d);
            anchor.BoundingBox.Height = LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, (double)anchorRecZone.Height, 150d);
            return anchor;
        }

        /// <summary>
        /// Builds the per-page table definition. Identity and column definitions come from the
        /// existing segment on that page; anchor types and anchor definition Guids come from the
        /// dialog.
        /// </summary>
        public static TableZoneDef CreateTableZoneDef(EditMultipageTableDialogVM dialogVM, bool isFirstSegment, bool isLastSegment, int pageIndex, out TableZoneDef origTableZoneDef)
        {
            // The out value is set first, so callers get null whenever no existing definition is
            // found.
            origTableZoneDef = null;
            //take TableDefinition from dialog - for existing this is from table def
            //enrich with anchors from dialog, this may be a different one
            if (!dialogVM.CreateNewTable)
            {
                //for existing MPTable take the TableDef of the page
                TableSegmentDefinition tbSegmentDef = GetTableSegmentDefinitionForPage(dialogVM.MultiPageTableDefinition.Segments, pageIndex);
                if (tbSegmentDef != null)
                    origTableZoneDef = tbSegmentDef.SegmentTableZoneDef;
            }

            TableZoneDef tableDef = TableZoneDefFactory.Create();
            //copy everything from dialogdef
            if (origTableZoneDef != null)
            {
                // Guid and ColumnZoneDefs are taken from the original so the rebuilt definition
                // keeps its identity and columns. For a new table they stay as the factory created
                // them.
                tableDef.Guid = origTableZoneDef.Guid;
                //we don't edit this, we simply pass it thru
                tableDef.ColumnZoneDefs = origTableZoneDef.ColumnZoneDefs;
            }

            //overwrite start & end anchor types and anchors with data from dialog only for first and last table
            if (isFirstSegment)
            {
                tableDef.AnchorType = dialogVM.TableStartAnchorType;
                // The anchor definition Guid is set only for RelativeToAnchor, so the dialog's
                // anchor definition is read only in that case.
                if (tableDef.AnchorType == AnchorType.RelativeToAnchor)
                    tableDef.AnchorDefGuid = dialogVM.TableStartAnchorDef.Guid;
            }
            else
            {
                tableDef.AnchorType = dialogVM.SegmentStartAnchorType;
                if (tableDef.AnchorType == AnchorType.RelativeToAnchor)
                    tableDef.AnchorDefGuid = dialogVM.SegmentStartAnchorDef.Guid;
            }

            if (isLastSegment)
            {
                tableDef.EndAnchorType = dialogVM.TableEndAnchorType;
                if (tableDef.EndAnchorType == AnchorType.RelativeToAnchor)
                    tableDef.EndAnchorDefGuid = dialogVM.TableEndAnchorDef.Guid;
            }
            else
            {
                tableDef.EndAnchorType = dialogVM.SegmentEndAnchorType;
                if (tableDef.EndAnchorType == AnchorType.RelativeToAnchor)
                    tableDef.EndAnchorDefGuid = dialogVM.SegmentEndAnchorDef.Guid;
            }
            return tableDef;
        }

        /// <summary>
        /// search for existing table definition for given page index
        /// </summary>
        /// <param name="segmentDefs"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        private static TableSegmentDefinition GetTableSegmentDefinitionForPage(ObservableCollection<TableSegmentDefinition> segmentDefs, int pageIndex)
        {
            // Returns the first segment whose page index matches, or null when none matches. Any
            // later segment with the same index is never reached.
            TableSegmentDefinition tableSegmentDef = null;
            foreach (TableSegmentDefinition segmentDef in segmentDefs)
            {
                if (segmentDef.PageIndex == pageIndex)
                {
                    tableSegmentDef = segmentDef;
                    break;
                }
            }
            return tableSegmentDef;
        }

        /// <summary>
        /// Get the Anchor point in Pixel considering anchoring type and anchor
        /// 
        ///  Anchor point for the top left corner is (0,0)
        /// </summary>
        /// <param name="faceSize"></param>
        /// <param name="anchorType"></param>
        /// <param name="anchor"></param>
        /// <returns></returns>
        public static Point GetAnchorPoint(Area faceSize, AnchorType anchorType, Anchor anchor)
        {
            Point pnt;
            // Page corners are given in the pixels of faceSize. Y grows downward, so the bottom
            // corners use the full height.
            switch (anchorType)
            {
                case AnchorType.RelativeToTopRight:
                    pnt = new Point(faceSize.Width, 0);
                    break;
                case AnchorType.RelativeToBottomRight:
                    pnt = new Point(faceSize.Width, faceSize.Height);
                    break;
                case AnchorType.RelativeToBottomLeft:
                    pnt = new Point(0, faceSize.Height);
                    break;
                // Only this case reads the anchor, which must then be non-null; its top-left
                // corner is the reference point.
                case AnchorType.RelativeToAnchor:
                    pnt = new Point(anchor.BoundingBox.Left, anchor.BoundingBox.Top);
                    break;
                // Every other anchor type falls to the origin (0,0).
                default:
                    pnt = new Point(0, 0);
                    break;
            }
            return pnt;
        }
        #endregion
    }
}
