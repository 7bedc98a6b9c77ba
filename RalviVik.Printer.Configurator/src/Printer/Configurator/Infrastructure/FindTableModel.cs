/*
 * Runs a multi-page table search on the recognition service and turns the answer into a table
 * definition or an error. Execute builds a TableSearch from the first and last segments of the
 * dialog's table definition. OnTableFound checks the per-page results.
 * ReplaceZonesByAnchorDifferences then shifts and resizes each page's table zone by how far the
 * found anchors lie from the configured ones, reading those anchors from the stored TableSearch. A
 * single shared result object goes to the callback.
 */
using System;
using System.Linq;
using System.Windows;

using RalviVik.Printer.Configurator.Resources;
using RalviVik.Recognition;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Controls.Dialog;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using Zone = RalviVik.Recognition.Zone;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class FindTableModel
    {
        ITextRecognitionService recognitionService;
        Action<FindTableResult> callback;
        EditMultipageTableDialogVM vm;
        FindTableResult result;
        TableSearch tableSearch;


        public FindTableModel( ITextRecognitionService recognitionService, EditMultipageTableDialogVM vm, Action<FindTableResult> callback )
        {
            this.recognitionService = recognitionService;
            this.vm = vm;
            this.callback = callback;
            result = new FindTableResult();
        }


        public void Execute()
        {
            // A closed PDF throws here rather than reporting through the callback.
            if( !recognitionService.IsPdfOpen )
                throw new RecognitionServiceException( "Recognition Service is not ready for recognizing zones. A PDF must be opened on the service first." );

            // Segments must not be empty, since First and Last throw then; with one segment both
            // variables refer to the same entry.
            TableSegmentDefinition firstSegment = vm.MultiPageTableDefinition.Segments.First();
            TableSegmentDefinition lastSegment = vm.MultiPageTableDefinition.Segments.Last();
            TableDef tableDef = vm.MultiPageTableDefinition.TableDef ?? new TableDef();
            // Anchors for the other pages are taken crosswise: the later pages' start anchor comes
            // from the last segment, and the earlier pages' end anchor comes from the first
            // segment.
            tableSearch = new TableSearch
            {
                FileHandle = recognitionService.PdfHandle,

                FirstAnchor = firstSegment.StartAnchor,
                FirstAnchorDef = firstSegment.StartAnchorDef,
                FirstOnOtherPagesAnchor = lastSegment.StartAnchor,
                FirstOnOtherPagesAnchorDef = lastSegment.StartAnchorDef,

                LastAnchor = lastSegment.EndAnchor,
                LastAnchorDef = lastSegment.EndAnchorDef,
                LastOnOtherPagesAnchor = firstSegment.EndAnchor,
                LastOnOtherPagesAnchorDef = firstSegment.EndAnchorDef,

                FirstPageTableZone = firstSegment.SegmentTableZone,
                LastPageTableZone = lastSegment.SegmentTableZone,
                FirstPageTableZoneDef = firstSegment.SegmentTableZoneDef,
                LastPageTableZoneDef = lastSegment.SegmentTableZoneDef,

                TableDef = tableDef,
            };
            recognitionService.FindTable( tableSearch, OnTableFound );
        }

        private void OnTableFound( MultipageTableResult serviceResult )
        {
            bool endAnchorNotSet = false;
            // Short-circuit evaluation applies here: when any page has an error the end-anchor
            // test is skipped, endAnchorNotSet stays false and the first page error is reported.
            // Only an error-free result has its last page checked for a missing end anchor.
            if( serviceResult.PageTableResults.Any( t => t.Error != null ) ||
                    ( endAnchorNotSet = serviceResult.PageTableResults.Last().EndAnchor == null ) )
            {
                if( endAnchorNotSet )
                    result.Error = new RecognitionServiceException( PrinterLanguages.DWPC_Fault_EndAnchorNotFound );
                else
                    result.Error = new RecognitionServiceException( serviceResult.PageTableResults.Where( t => t.Error != null ).First().Error );
            }
            else
            {
                // On failure the error is already set and no definition is built; the callback
                // runs either way.
                if( ReplaceZonesByAnchorDifferences( serviceResult ) )
                    result.MultiPageTableDefinition = DesktopAdapter.CreateMultiPageTableDefinition( vm, serviceResult );
            }
            callback( result );
        }

        /// <summary>
        /// Example: the last page's found start anchor at Left 3, Top 5 against a configured left
        /// 1, top 2 in inches gives firstOtherDistance (2, 3), so every page after the first moves
        /// up 3 and left 2 and grows by as much. With a single page both loops run zero times.
        /// Returns false with the error set when any Top, Left or Height ends below zero.
        /// </summary>
        private bool ReplaceZonesByAnchorDifferences( MultipageTableResult serviceResult )
        {
            Point firstOtherDistance = new Point();
            Point lastOtherDistance = new Point();

            // A missing configured or found anchor keeps the offset at (0, 0), so the matching
            // loop has no effect.
            if( tableSearch.FirstOnOtherPagesAnchor != null )
            {
                var lastResult = serviceResult.PageTableResults.Last();
                if( lastResult.StartAnchor != null )
                    firstOtherDistance = ComputeDifference( tableSearch.FirstOnOtherPagesAnchor, lastResult.StartAnchor );
            }

            if( tableSearch.LastOnOtherPagesAnchor != null )
            {
                var firstResult = serviceResult.PageTableResults.First();
                if( firstResult.EndAnchor != null )
                    lastOtherDistance = ComputeDifference( tableSearch.LastOnOtherPagesAnchor, firstResult.EndAnchor );
            }

            // Adjust size of tableresults
            for( int i = 0; i < serviceResult.PageTableResults.Count() - 1; i++ )
            {
                // Each page but the last shrinks by the end-anchor offset; the int cast truncates,
                // so 2.7 becomes 2.
                serviceResult.PageTableResults[i].Table.Height -= (int)lastOtherDistance.Y;
                serviceResult.PageTableResults[i].Table.Width -= (int)lastOtherDistance.X;
            }

            // Move containers upper left by first anchor distance and adjust size
            for( int i = 1; i < serviceResult.PageTableResults.Count(); i++ )
            {
                serviceResult.PageTableResults[i].Table.Top -= (int)firstOtherDistance.Y;
                serviceResult.PageTableResults[i].Table.Left -= (int)firstOtherDistance.X;
                serviceResult.PageTableResults[i].Table.Height += (int)firstOtherDistance.Y;
                serviceResult.PageTableResults[i].Table.Width += (int)firstOtherDistance.X;
            }

            // Check for negative values
            for( int i = 0; i < serviceResult.PageTableResults.Count(); i++ )
            {
                var reigon = serviceResult.PageTableResults[i].Table;
                if( reigon.Top < 0 || reigon.Left < 0 || reigon.Height < 0 )
                {
                    result.Error = new RecognitionServiceException( PrinterLanguages.DWPC_Fault_InvalidAnchor3or4 );
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Subtracts the anchor's configured position, converted to inches, from the found zone's
        /// Left and Top.
        /// </summary>
        private Point ComputeDifference( Anchor anchor, Zone zone )
        {
            Point anchorPos = GetPoint( anchor );
            return new Point( zone.Left - anchorPos.X, zone.Top - anchorPos.Y );
        }

        private Point GetPoint( Anchor anchor )
        {
            // Converts from the bounding box's own unit to inches and returns left as X and top as
            // Y.
            LengthUnit unit = anchor.BoundingBox.Unit;
            double topInInch = LengthUnitConvertor.ConvertAbsToAbs( unit, LengthUnit.Inch, anchor.BoundingBox.Top, 150d );
            double leftInInch = LengthUnitConvertor.ConvertAbsToAbs( unit, LengthUnit.Inch, anchor.BoundingBox.Left, 150d );
            return new Point( leftInInch, topInInch );
        }
    }
}
