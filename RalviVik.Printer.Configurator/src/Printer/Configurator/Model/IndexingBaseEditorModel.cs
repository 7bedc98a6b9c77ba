/*
 * Keeps the per-page recognition graphs in step with the recognize activity configuration when
 * zones, anchors and multi-page tables are deleted, resized or edited. Each graph in Graphs stands
 * for one page and is found by the face index that the configuration lookups return. Anchor
 * deletion first brings table Bottom and Right values up to date, then rewrites the affected zones
 * and table segments to absolute or bottom-right anchoring and removes transient anchor nodes. A
 * multi-page table has one TableDef shared by segment table zones on several pages, so changes to
 * its columns, top, bottom, right or segment set are repeated on each segment's graph. Subclasses
 * supply RecognizeActConfig and GetTargetName, and the deletingTableSegment flag links
 * DeleteMultiPageTableSegment to the node-deletion handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.GraphicalEditing4.Rules;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.Helpers;
using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.Infrastructure;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Abstract base class for <see cref="PrinterConfigurationEditingModel"/> and <see cref="PrinterConfigurationWizardingModel"/>
    /// </summary>
    public abstract class IndexingBaseEditorModel : EditorModel
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards through the PageVM property.
        /// </summary>
        private PageVM pageVM;
        /// <summary>
        /// True only while DeleteMultiPageTableSegment issues its delete requests. While it is set,
        /// DeleteTableZoneNodes and DeleteColumnZoneNodes remove just the node they are given and
        /// leave its siblings on other pages alone. It is reset at the end of that method's node
        /// branch.
        /// </summary>
        private bool deletingTableSegment;
        private Guid leadTableZoned;

        /// <summary>
        /// Returns the name of the target of a connection.
        /// </summary>
        protected abstract string GetTargetName(Connection connection);

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configuration">The related printer configuration</param>
        /// <param name="pageViewModel">The view model for the data collection.</param>
        public IndexingBaseEditorModel(PrinterConfiguration configuration, PageVM pageViewModel)
            : base(configuration)
        {
            this.pageVM = pageViewModel;
        }
        #endregion Construction
        #region Properties

        /// <summary>
        /// Gets the view model for the data collection.
        /// </summary>
        public PageVM PageVM { get { return pageVM; } }
        #endregion Properties

        /// <summary>
        /// Asks each graph in Graphs order for the link of the connection and stops at the first
        /// non-null answer. The out parameter receives the graph that answered. If no graph knows
        /// the connection, both the result and the out parameter are null. The foreach casts each
        /// graph to IndexingBaseGraph, so a graph of any other type raises InvalidCastException.
        /// </summary>
        public LinkBase GetConnectionLink(Connection connection, out IndexingBaseGraph containingGraph)
        {
            containingGraph = null;
            LinkBase linkBase = null;
            foreach (IndexingBaseGraph graph in Graphs)
            {
                linkBase = graph.GetConnectionLink(connection);
                if (linkBase != null)
                {
                    containingGraph = graph;
                    break;
                }
            }
            return linkBase;
        }
        /// <summary>
        /// Returns the index of the face layout that pertains to a given face sample.
        /// </summary>
        /// <param name="recActConfig">The recognize activity configuration object.</param>
        /// <param name="faceSample">The face for which the index is wanted.</param>
        /// <returns>Index of the face layout.</returns>
        protected int GetFaceLayoutIndex(RecognizeActConfig recActConfig, FaceSample faceSample)
        {
            // The result is the position of the first face layout whose FaceSampleGuid equals the
            // sample's Guid, or -1 if none matches. Example: layouts with sample guids A, B, C and
            // a sample with guid B give 1.
            int faceLayoutIndex = -1;
            int faceIndex = 0;
            foreach (FaceLayout faceLayout in recActConfig.Body.FaceLayouts)
            {
                if (faceLayout.FaceSampleGuid == faceSample.Guid)
                {
                    faceLayoutIndex = faceIndex;
                    break;
                }
                faceIndex++;
            }
            return faceLayoutIndex;
        }
        /// <summary>
        /// The base class returns null, and most members below dereference this property without a
        /// null check. They therefore only work once a subclass overrides it.
        /// UpdateAllTableBottomAndRightValues is the only member here that checks it for null.
        /// </summary>
        protected virtual RecognizeActConfig RecognizeActConfig
        {
            get { return null; }
        }

        /// <summary>
        /// Keeps the first connection for each target name, as given by GetTargetName, and keeps
        /// the input order. Example: connections to targets X, Y, X give X, Y. Two connections
        /// whose names are both null, or both empty, count as duplicates because string equality
        /// treats them as equal. The cost grows with the square of the list length.
        /// </summary>
        protected List<Connection> RemoveDuplicates(List<Connection> connections)
        {
            List<Connection> newConnections = new List<Connection>();

            foreach (Connection connection in connections)
            {
                if (!ContainsConnectionForTarget(newConnections, connection))
                {
                    newConnections.Add(connection);
                }
            }
            return newConnections;
        }

        #region Delete Zone, Delete Anchor
        /// <summary>
        /// Show a dialog asking for confirmation to delete a zone or an anchor.
        /// </summary>
        /// <param name="request">The argument passed from caller to callback.</param>
        /// <param name="callback">The method that will be called after closing the dialog.</param>
        public override void ShowNodeDeletionDialog(DeleteNodeRequest request, Action<DeleteNodeRequest> callback)
        {
            // DoDelete starts as CanDelete, so every path that shows no dialog hands the request
            // back unchanged. Only the refusal branch and the Yes/No answer change it.
            request.DoDelete = request.CanDelete;
            bool showQuestionDialog = false;
            string titleMessage = string.Empty;
            string msg = string.Empty;
            string msg2 = string.Empty;
            Node node = request.NodeToBeDeleted.Node;
            if (request.CanDelete)
            {
                // For a zone, the dialog lists the distinct targets connected to it. A table zone
                // node asks for the connections of its composite table zone, and any other zone
                // asks for those of its own zone.
                if (node is ZoneNode)
                {
                    ZoneNode zoneNode = node as ZoneNode;
                    List<Connection> connectionsOfZone;
                    if (zoneNode is TableZoneNode)
                        connectionsOfZone = RecognizeActConfig.GetAllConnectionsForCompositeZone((CompositeZone)(zoneNode as TableZoneNode).TableZone) as List<Connection>;
                    else
                        connectionsOfZone = RecognizeActConfig.GetAllConnectionsForZone(zoneNode.Zone) as List<Connection>;

                    connectionsOfZone = RemoveDuplicates(connectionsOfZone);

                    // A zone with no connections is deleted without asking. The dialog appears
                    // when at least one distinct connection remains, even if none of its targets
                    // has a printable name.
                    if (connectionsOfZone.Count > 0)
                    {
                        showQuestionDialog = true;
                        string zoneName = string.Empty;
                        // If no SourceZoneDef exists for the zone's DefGuid, the message uses an
                        // empty zone name.
                        SourceZoneDef sourceZoneDef = RecognizeActConfig.GetSourceZoneDef(zoneNode.Zone.DefGuid);
                        if (null != sourceZoneDef) { zoneName = sourceZoneDef.Name; }
                        var bl = new BulletedList();
                        foreach (Connection con in connectionsOfZone)
                        {
                            string targetName = GetTargetName(con);
                            // Connections whose target name is null or empty are left out of the
                            // list, but they still caused the dialog to be shown.
                            if (!string.IsNullOrEmpty(targetName))
                            {
                                bl.Add(targetName);
                            }
                        }
                        titleMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                        msg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteZone_mainMsg");
                        msg2 = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteZone_secMsg", zoneName, bl.FormattedText);
                    }
                }
                else if (node is SmartAnchorNode)
                {
                    SmartAnchorNode anchorNode = node as SmartAnchorNode;
                    // For a smart anchor, the zones and table zones bound to it are collected.
                    // Table zones are matched through their end anchor.
                    List<SourceZoneDef> directlyConnectedZonesToAnchor = RecognizeActConfig.GetZoneDefsByAnchor(anchorNode.Anchor.DefGuid, true);
                    List<TableZoneDef> directlyConnectedTableZonesToAnchor = RecognizeActConfig.GetTableZoneDefsByEndAnchor(anchorNode.Anchor.DefGuid, true);
                    // An anchor with no bound zones or table zones falls through to the final
                    // callback without any dialog.
                    if (directlyConnectedZonesToAnchor.Count > 0 || directlyConnectedTableZonesToAnchor.Count > 0)
                    {
                        AnchorDef anchorDef = RecognizeActConfig.GetAnchorDef(anchorNode.Anchor);
                        string anchorName = anchorDef.Name;
                        BulletedList bl = new BulletedList();

                        // There might be a multi-page table that is triggered by this anchor and that is edited
                        // right now. In this case deleting the anchor is not permitted because that can cause
                        // chaos in the table definition. In this case we deny deleting the anchor and simply show 
                        // a message about. A message with a question to delete everything would be much more complicated
                        // because the table zone has to be deleted and the table def too.
                        var multiPageTables = RecognizeActConfig.GetMultiPageTablesOfEndAnchor(anchorNode.Anchor);
                        // An anchor that ends a multi-page table cannot be deleted. DoDelete is
                        // forced to false, an info dialog lists the tables, and the callback runs
                        // when that dialog closes. The return keeps the question dialog below from
                        // appearing as well.
                        if (multiPageTables.Count > 0)
                        {
                            request.DoDelete = false;
                            foreach (TableDef tableDef in multiPageTables)
                            {
                                // The same table name is never listed twice, so a table reached
                                // through several segments appears once.
                                if (!bl.Contains(tableDef.Name))
                                {
                                    bl.Add(tableDef.Name);
                                }
                            }
                            titleMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
                            msg = App.Instance.Localization.GetLocalizedString("DWPC_Info_CannotDeleteAnchor");
                            msg2 = App.Instance.Localization.GetLocalizedString("DWPC_Info_CannotDeleteAnchor_sec", anchorName, bl.FormattedText);
                            string btnLabelOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                            Locator.DialogService.ShowInfo(titleMessage, msg, msg2, btnLabelOk, delegate(INotificationMessageArgs e)
                            {
                                callback(request);
                            });
                            return;
                        }

                        // Normal zone or anchor deletion with question dialog.
                        else
                        {
                            showQuestionDialog = true;
                            // Plain zone names and table zone names go into one list, with
                            // duplicates skipped by name.
                            foreach (ZoneDef zoneDef in directlyConnectedZonesToAnchor)
                            {
                                if (!bl.Contains(zoneDef.Name))
                                {
                                    bl.Add(zoneDef.Name);
                                }
                            }
                            foreach (TableZoneDef tableZoneDef in directlyConnectedTableZonesToAnchor)
                            {
                                if (!bl.Contains(tableZoneDef.Name))
                                {
                                    bl.Add(tableZoneDef.Name);
                                }
                            }
                            titleMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                            msg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_mainMsg");
                            msg2 = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_secMsg", anchorName, bl.FormattedText);
                        }
                    }
                }
            }

            // Any path that set showQuestionDialog ends here with a Yes/No dialog, and the
            // callback runs only after the user answers. Every other path calls back at once and
            // leaves DoDelete as set above.
            if (showQuestionDialog)
            {
                string btnLabelYes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                string btnLabelNo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
                Locator.DialogService.ShowConfirmation(titleMessage, msg, msg2, btnLabelYes, btnLabelNo, "",
                    delegate(INotificationMessageArgs e)
                    {
                        // Only the Yes result confirms deletion. Closing the dialog any other way
                        // counts as a refusal.
                        request.DoDelete = (e.DialogResult == NotificationWindowButtonType.Yes);
                        callback(request);
                    });
            }
            else
            {
                callback(request);
            }
        }

        /// <summary>
        /// The model is notified when zones and table zones are resized by the user.
        /// </summary>
        public override void OnCompositeNodeResized(CompositeNodeVM resizedCompNodeVM, ResizeFinishedEventArgs resizeArgs)
        {
            // Only table segment nodes are handled; resizing any other composite node does nothing
            // here. For a segment of a multi-page table, every segment, including the resized one,
            // gets its columns laid out again from the shared TableDef widths.
            if (resizedCompNodeVM.Node is TableSegmentNode)
            {
                TableSegmentNode tableSegmentNode = resizedCompNodeVM.Node as TableSegmentNode;
                var tableZone = tableSegmentNode.TableZone as TableZone;
                var tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                if (tableZoneDef != null)
                {
                    var tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                    // A table with a null or empty SegmentTableZones list is a single-page table
                    // and is left as resized.
                    if (tableDef != null && tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 0)
                    {
                        // It's a multi-page table, so justify columns
                        foreach (Guid segGuid in tableDef.SegmentTableZones)
                        {
                            JustifyTableColumns(segGuid, tableDef);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the graphs of every other page that holds a segment of the same table, so they
        /// rebuild their elements later. The graph passed in is skipped because its Index equals
        /// the face index of its own segment. Example: segments on pages 0, 1 and 2, edited on page
        /// 1, flag the graphs of pages 0 and 2.
        /// </summary>
        internal void OnTableLayoutChanged(RecognitionGraph recGraph, TableZoneNode tableZoneNode)
        {
            int faceIndex = -1;
            var tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZoneNode.TableZone.DefGuid);
            if (null != tableZoneDef)
            {
                var tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                if (null != tableDef)
                {
                    foreach (Guid segGuid in tableDef.SegmentTableZones)
                    {
                        var segmentTableZone = RecognizeActConfig.GetSegmentTableZone(segGuid, out faceIndex);
                        if (null != segmentTableZone && faceIndex != recGraph.Index)
                        {
                            // Set MustRefreshElements of other (non-recognition active) graphs to true.
                            // The elements of those graphs will be updated when the user selects that page.
                            var otherRecGraph = Graphs[faceIndex] as RecognitionGraph;
                            otherRecGraph.MustRefreshElements = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays the segment's columns out left to right from the table's left edge. Each column
        /// takes the width of the TableDef column at the same position and the table's top. The
        /// table width then becomes the sum of the column widths. Example: table left 100 and
        /// widths 50, 80, 30 give column lefts 100, 150, 230 and a table width of 160. This relies
        /// on ChildZones and TableDef.Columns being in the same order, with at least as many
        /// definitions as child zones.
        /// </summary>
        private void JustifyTableColumns(Guid segGuid, TableDef tableDef)
        {
            ColumnZone colZone;
            int faceIndex = -1;
            TableZone tableZone = RecognizeActConfig.GetSegmentTableZone(segGuid, out faceIndex);
            // The graph and node are looked up through the face index that GetSegmentTableZone
            // returns, before the null check on tableZone below.
            RecognitionGraph graph = Graphs[faceIndex] as RecognitionGraph;
            TableZoneNode tableZoneNode = graph.GetTableZoneNode(tableZone);
            if (tableZone != null && tableZone.ChildZones.Count > 0)
            {
                // Set value to true so that the zone will not be resized or moved by the GraphicalEditing controls.
                // Set it back to false when the operation is finished.
                tableZoneNode.AutoLayoutInProgress = true;

                ColumnZoneNode columnZoneNode;
                var columnZoneFirst = tableZone.ChildZones[0] as ColumnZone;
                columnZoneNode = graph.GetColumnZoneNode(columnZoneFirst);

                // Set value to true so that the zone will not be resized or moved by the GraphicalEditing controls.
                // Set it back to false when the operation is finished.
                columnZoneNode.AutoLayoutInProgress = true;

                columnZoneFirst.BoundingBox.Left = tableZone.BoundingBox.Left;
                columnZoneFirst.BoundingBox.Width = tableDef.Columns[0].Width.Length;
                columnZoneFirst.BoundingBox.Top = tableZone.BoundingBox.Top;

                // Set it back to false
                columnZoneNode.AutoLayoutInProgress = false;

                // currentLeft is the right edge of the columns placed so far, and summedUpWidths
                // is their total width. The loop starts at the second column and advances both
                // values.
                double currentLeft = columnZoneFirst.BoundingBox.Left + columnZoneFirst.BoundingBox.Width;
                double summedUpWidths = columnZoneFirst.BoundingBox.Width;

                for (int i = 1; i < tableZone.ChildZones.Count; i++)
                {
                    colZone = tableZone.ChildZones[i] as ColumnZone;
                    columnZoneNode = graph.GetColumnZoneNode(colZone);

                    // Set value to true so that the zone will not be resized or moved by the GraphicalEditing controls.
                    // Set it back to false when the operation is finished.
                    columnZoneNode.AutoLayoutInProgress = true;

                    colZone.BoundingBox.Left = currentLeft;
                    colZone.BoundingBox.Width = tableDef.Columns[i].Width.Length;
                    colZone.BoundingBox.Top = tableZone.BoundingBox.Top;

                    // Set it back to false
                    columnZoneNode.AutoLayoutInProgress = false;

                    currentLeft += colZone.BoundingBox.Width;
                    summedUpWidths += colZone.BoundingBox.Width;
                }
                // The table width is set only after every column is placed, so it matches their
                // total exactly.
                tableZone.BoundingBox.Width = summedUpWidths;

                // Set it back to false
                tableZoneNode.AutoLayoutInProgress = false;
            }
        }
        /// <summary>
        /// Turns a zone that was anchored at its top-left into an absolute zone. The anchor's
        /// top-left is added to the zone's relative position. Example: a zone at (20, 30) relative
        /// to an anchor at (400, 100) ends up at (420, 130). For a table zone, its column zone defs
        /// also become absolute. If the table has more than one segment, the columns of the table
        /// zone found by the def's Guid are moved by the same left offset and given the new top.
        /// </summary>
        private void ReAnchorZoneAtTopLeft(SourceZoneDef zoneDef, Zone zone, Anchor oldStartAnchor, bool onCurrentPage)
        {
            // Source zone:
            // The zone should no longer be anchored. It will be at its original absolute position,
            // therefore we have to convert its relative position to an absolute one
            zoneDef.AnchorType = AnchorType.Absolute;
            zoneDef.AnchorDefGuid = Guid.Empty;
            double leftMargin;
            // The anchor position is read before the zone is changed, because the new absolute
            // position is the old relative position plus this offset.
            double left = oldStartAnchor.BoundingBox.Left;
            double top = oldStartAnchor.BoundingBox.Top;
            double newZoneLeft = zone.BoundingBox.Left + left;
            double newZoneTop = zone.BoundingBox.Top + top;
            zone.RelativeElement = null;
            zone.BoundingBox.Left = newZoneLeft;
            zone.BoundingBox.Top = newZoneTop;

            if (zoneDef is TableZoneDef)
            {
                var tableZoneDef = zoneDef as TableZoneDef;
                foreach (var colZoneDef in tableZoneDef.ColumnZoneDefs)
                {
                    colZoneDef.AnchorType = AnchorType.Absolute;
                    colZoneDef.AnchorDefGuid = Guid.Empty;
                }
                var tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                // A table with a single segment, or with a null segment list, skips the column
                // move here.
                bool isMultiPageTable = tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 1;
                if (isMultiPageTable)
                {
                    var tableZoneOfCurrentPage = RecognizeActConfig.GetZoneByDefGuid(tableZoneDef.Guid) as TableZone;
                    foreach (ColumnZone colZone in tableZoneOfCurrentPage.ChildZones)
                    {
                        // The columns have to be moved. They have to be aligned with the table zone.
                        // So we can simply use the same amount which has been accounted for the
                        // left position of the table zone.
                        leftMargin = colZone.BoundingBox.Left + left;
                        colZone.RelativeElement = null; // Set it explicitly to NULL, avoid recursive call ReAnchorZoneAtTopLeft
                        colZone.BoundingBox.Top = newZoneTop;
                        colZone.BoundingBox.Left = leftMargin;
                    }
                }
            }

        }
        /// <summary>
        /// Makes a zone absolute but places its top-left at a given position instead of its old
        /// one. The height changes by the amount the top moved, so the bottom edge stays where it
        /// was. Example: anchor top 200 and zone top 50 give an old absolute top of 250. A new top
        /// of 180 makes the height grow by 70. Column zones of a table zone get the same top and
        /// height change, and their left is shifted by the old anchor's left.
        /// </summary>
        private void ReAnchorZoneAtTopLeft(SourceZoneDef zoneDef, Zone zone, Anchor oldStartAnchor, double newZoneLeft, double newZoneTop)
        {
            // Source zone:
            // The zone should no longer be anchored. It will be at its original absolute position,
            // therefore we have to convert its relative position to an absolute one
            zoneDef.AnchorType = AnchorType.Absolute;
            zoneDef.AnchorDefGuid = Guid.Empty;
            // These values are taken from the bounding boxes before any of them is overwritten
            // below. Doing it later would mix old and new coordinates.
            double topMargin = oldStartAnchor.BoundingBox.Top + zone.BoundingBox.Top;
            double heightIncrease = topMargin - newZoneTop;
            double leftMargin = oldStartAnchor.BoundingBox.Left + zone.BoundingBox.Left;
            double left = oldStartAnchor.BoundingBox.Left;
            zone.RelativeElement = null;
            zone.BoundingBox.Left = newZoneLeft;
            zone.BoundingBox.Top = newZoneTop;
            zone.BoundingBox.Height += heightIncrease;

            if (zoneDef is TableZoneDef && zone is TableZone)
            {
                var tableZoneDef = zoneDef as TableZoneDef;
                foreach (var colZoneDef in tableZoneDef.ColumnZoneDefs)
                {
                    colZoneDef.AnchorType = AnchorType.Absolute;
                    colZoneDef.AnchorDefGuid = Guid.Empty;
                }
                var tableZone = zone as TableZone;
                foreach (ColumnZone colZone in tableZone.ChildZones)
                {
                    // The columns have to be moved. They have to be aligned with the table zone.
                    // So we can simply use the same amount which has been accounted for the
                    // left position of the table zone.
                    leftMargin = colZone.BoundingBox.Left + left;
                    colZone.RelativeElement = null; // Set it explicitly to NULL, avoid recursive call ReAnchorZoneAtTopLeft
                    colZone.BoundingBox.Top = newZoneTop;
                    colZone.BoundingBox.Left = leftMargin;
                    colZone.BoundingBox.Height += heightIncrease;
                }
            }
        }

        /// <summary>
        /// Moves a table zone's end anchor to the page's bottom-right corner and keeps the table's
        /// absolute right and bottom edges. Right and Bottom are offsets from the end anchor, so
        /// each is shifted by the old anchor position minus the page size. Example: anchor top 700,
        /// page height 1000 and Bottom 50 give an edge at 750. The new Bottom is 50 + (700 - 1000)
        /// = -250, and 1000 - 250 is still 750.
        /// </summary>
        private void ReEndAnchorTableZoneAtBottomRight(TableZoneDef tableZoneDef, TableZone tableZone, Anchor oldEndAnchor, Area pageSize)
        {
            tableZoneDef.EndAnchorType = AnchorType.BottomRight;
            tableZoneDef.EndAnchorDefGuid = Guid.Empty;
            double widthIncrease = oldEndAnchor.BoundingBox.Left - pageSize.Width;
            double heightIncrease = oldEndAnchor.BoundingBox.Top - pageSize.Height;

            tableZone.Right.Length += widthIncrease;
            tableZone.Bottom.Length += heightIncrease;
        }
        /// <summary>
        /// Moves the end anchor to the bottom-right corner and copies Right and Bottom from a
        /// reference segment. The height changes by the shift of the absolute bottom edge. Example:
        /// anchor top 700 and Bottom 50 give an old edge at 750. Page height 1000 and a new Bottom
        /// of -200 give 800, so the height grows by 50. The old edge is computed before Bottom is
        /// overwritten.
        /// </summary>
        private void ReEndAnchorTableZoneAtBottomRight(TableZoneDef tableZoneDef, TableZone tableZone, Anchor oldEndAnchor, Area pageSize, double newRight, double newBottom)
        {
            tableZoneDef.EndAnchorType = AnchorType.BottomRight;
            tableZoneDef.EndAnchorDefGuid = Guid.Empty;
            double heightDistanceToBottom = oldEndAnchor.BoundingBox.Top + tableZone.Bottom.Length;
            double newHeightDistanceToBottom = pageSize.Height + newBottom;
            double heightIncrease = newHeightDistanceToBottom - heightDistanceToBottom;

            tableZone.Right.Length = newRight;
            tableZone.Bottom.Length = newBottom;
            tableZone.BoundingBox.Height += heightIncrease;
        }

        /// <summary>
        /// Deletes an anchor. If there are zones connected to the anchor then they have the be re-connected absolutely.
        /// </summary>
        /// <param name="anchor">The anchor to delete</param>
        public void DeleteAnchor(FaceLayout faceLayout, Anchor anchor, int currentPageIndex)
        {
            // Both the face layout and the anchor must be non-null, or nothing happens.
            if (null != anchor && null != faceLayout)
            {
                // We have to make sure that the bottom and right values of all tables
                // are actual because they will be affected by the recalculation operation
                // too. An undetected change would corrupt a table.
                UpdateAllTableBottomAndRightValues();

                if (faceLayout.Anchors.Contains(anchor))
                {
                    // The anchor leaves this face layout and its def is deleted. The zone defs
                    // found next still carry anchor.DefGuid, so the query below finds them even
                    // though the def is gone.
                    faceLayout.Anchors.Remove(anchor);
                }
                AnchorDef anchorDef = RecognizeActConfig.FindElementDef(anchor.DefGuid) as AnchorDef;
                if (null != anchorDef)
                {
                    RecognizeActConfig.DeleteAnchorDef(anchorDef);
                }
                List<SourceZoneDef> zoneDefs = RecognizeActConfig.GetZoneDefsByAnchor(anchor.DefGuid, true);
                Zone zone;
                foreach (SourceZoneDef zoneDef in zoneDefs)
                {
                    zone = RecognizeActConfig.GetZoneByDefGuid(faceLayout, zoneDef.Guid);
                    // Only non-table zones on this face layout are made absolute one by one. Table
                    // zones are left for the per-table pass below so that all their segments
                    // change together.
                    if (null != zone && !(zone is TableZone))
                    {
                        ReAnchorZoneAtTopLeft(zoneDef, zone, anchor, true);
                    }
                }

                // GetTables gives each TableDef once, even when several of its segment zone defs
                // were bound to the anchor.
                List<TableDef> tables = GetTables(zoneDefs);
                foreach (TableDef tableDef in tables)
                {
                    ReAnchorTableZonesAtTopLeft(tableDef, anchorDef, anchor, currentPageIndex);
                }
                // Deal with the table zones that are anchored at their bottom right corner
                List<TableZoneDef> zoneDefs2 = RecognizeActConfig.GetTableZoneDefsByEndAnchor(anchor.DefGuid, true);
                List<TableDef> tables2 = GetTables(zoneDefs2);
                foreach (TableDef tableDef in tables2)
                {
                    ReEndAnchorTableZonesAtBottomRight(tableDef, anchorDef, anchor, currentPageIndex);
                }
            }
        }

        /// <summary>
        /// Makes a multi-page table's segments absolute after their start anchor is deleted. The
        /// reference segment is the one on the current page if it used the deleted anchor;
        /// otherwise it is segment 1 with that segment's own anchor. The reference keeps its
        /// position, and its transient anchor node is removed. The other segments from index 1 on
        /// then take the reference's absolute left and top. This second pass is skipped when the
        /// first segment is on the current page and was smart-anchored to the deleted anchor.
        /// </summary>
        private void ReAnchorTableZonesAtTopLeft(TableDef tableDef, AnchorDef deletedAnchorDef, Anchor deletedAnchor, int currentPageIndex)
        {
            RecognitionGraph recGraph;
            TableZone otherTableZone;
            int faceIndex = -1;
            TableZoneDef otherTableZoneDef;
            Anchor otherAnchor;
            bool deletedStartAnchorIsAnchorOfCurrentPage = false;
            // First check if the deleted anchor is the start anchor of the zone on the current page.
            // If it is we don't want to scale the other table segments, just remove the anchor
            // at current page. The other segments will remain unchanged.
            if (tableDef.SegmentTableZones.Count > 0)
            {
                var tableZoneOfFirstSegment = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[0], out faceIndex);
                if (null != tableZoneOfFirstSegment && faceIndex == currentPageIndex)
                {
                    var tableZoneDefs = RecognizeActConfig.GetTableZoneDef(tableZoneOfFirstSegment.DefGuid);
                    if (tableZoneDefs.AnchorType == AnchorType.Smart && tableZoneDefs.AnchorDefGuid == deletedAnchorDef.Guid)
                    {
                        deletedStartAnchorIsAnchorOfCurrentPage = true;
                    }
                }
            }

            TableZone tableZone = null;
            TableZoneDef tableZoneDef = null;
            int otherTableZoneFaceIndex = -1;
            Anchor otherTableZoneAnchor = null;
            // Scaling table at current page
            var tableZoneOfCurrentPage = RecognizeActConfig.GetSegmentTableZone(tableDef, currentPageIndex);
            if (tableZoneOfCurrentPage != null)
            {
                var tableZoneDefOfCurrentPage = RecognizeActConfig.GetTableZoneDef(tableZoneOfCurrentPage.DefGuid);
                if (tableZoneDefOfCurrentPage.AnchorDefGuid == deletedAnchorDef.Guid)
                {
                    tableZone = tableZoneOfCurrentPage;
                    tableZoneDef = tableZoneDefOfCurrentPage;
                    otherTableZoneAnchor = deletedAnchor;
                    otherTableZoneFaceIndex = currentPageIndex;
                }
            }
            if (tableZone == null)
            {
                // Fallback when the current page's segment did not use the deleted anchor. It
                // reads segment index 1, so at least two segments must exist.
                tableZone = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[1], out otherTableZoneFaceIndex);
                tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                otherTableZoneAnchor = RecognizeActConfig.GetAnchor(tableZoneDef.AnchorDefGuid, otherTableZoneFaceIndex);
            }
            recGraph = Graphs[otherTableZoneFaceIndex] as RecognitionGraph;
            bool onCurrentPage = (otherTableZoneFaceIndex == currentPageIndex);

            // Scaling table at current page
            ReAnchorZoneAtTopLeft(tableZoneDef, tableZone, otherTableZoneAnchor, onCurrentPage);
            // Anchor indicator tooltips are refreshed only when the reference segment is on the
            // current page.
            if (onCurrentPage)
            {
                TableZoneNode tableZoneNode = recGraph.GetTableZoneNode(tableZone);
                tableZoneNode.NodeVM.RaiseAnchorIndicatorTooltipsChanged();
            }
            recGraph.DeleteTransientAnchor(otherTableZoneAnchor);
            // The reference position is read after the conversion, so these are absolute
            // coordinates that the other segments copy.
            double top = tableZone.BoundingBox.Top;
            double left = tableZone.BoundingBox.Left;

            if (!deletedStartAnchorIsAnchorOfCurrentPage)
            {
                // Scaling the table at all other pages
                for (int i = 1; i < tableDef.SegmentTableZones.Count; i++)
                {
                    if (i == otherTableZoneFaceIndex)
                        continue;
                    otherTableZone = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[i], out faceIndex);
                    otherTableZoneDef = RecognizeActConfig.GetTableZoneDef(otherTableZone.DefGuid);
                    otherAnchor = RecognizeActConfig.GetAnchor(otherTableZoneDef.AnchorDefGuid, faceIndex);
                    ReAnchorZoneAtTopLeft(otherTableZoneDef, otherTableZone, otherAnchor, left, top);

                    recGraph = Graphs[faceIndex] as RecognitionGraph;
                    recGraph.DeleteTransientAnchor(otherAnchor);
                }
            }
        }
        /// <summary>
        /// Switches a multi-page table to bottom-right end anchoring after its end anchor is
        /// deleted. The reference segment is the one on the current page if it ended at the deleted
        /// anchor; otherwise it is segment 0 with its own end anchor. The reference's new Right and
        /// Bottom are copied to every segment except the last, with the reference's face index
        /// skipped. IsSwitchingAnchor on the panel view model stays true for the whole operation.
        /// </summary>
        private void ReEndAnchorTableZonesAtBottomRight(TableDef tableDef, AnchorDef deletedAnchorDef, Anchor deletedAnchor, int currentPageIndex)
        {
            int otherTableZoneFaceIndex = -1;
            Area pageSize;
            RecognitionGraph recGraph;
            TableZone otherTableZone;
            TableZoneDef otherTableZoneDef;
            Anchor otherAnchor;
            TableZone tableZone = null;
            TableZoneDef tableZoneDef = null;
            int tableZoneFaceIndex = -1;
            Anchor tableZoneAnchor = null;

            // Scaling table at current page
            var tableZoneOfCurrentPage = RecognizeActConfig.GetSegmentTableZone(tableDef, currentPageIndex);
            if (tableZoneOfCurrentPage != null)
            {
                var tableZoneDefOfCurrentPage = RecognizeActConfig.GetTableZoneDef(tableZoneOfCurrentPage.DefGuid);
                if (tableZoneDefOfCurrentPage.EndAnchorDefGuid == deletedAnchorDef.Guid)
                {
                    tableZone = tableZoneOfCurrentPage;
                    tableZoneDef = tableZoneDefOfCurrentPage;
                    tableZoneAnchor = deletedAnchor;
                    tableZoneFaceIndex = currentPageIndex;
                }
            }
            if (tableZone == null)
            {
                // The deleted anchor is not the end anchor of the current page. We can
                // take the zone of the first page side then.
                tableZone = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[0], out otherTableZoneFaceIndex);
                tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                tableZoneAnchor = RecognizeActConfig.GetAnchor(tableZoneDef.EndAnchorDefGuid, otherTableZoneFaceIndex);
                tableZoneFaceIndex = otherTableZoneFaceIndex;
            }

            recGraph = Graphs[tableZoneFaceIndex] as RecognitionGraph;

            Locator.XmlGeneration.EPanelVM.IsSwitchingAnchor = true;
            // The page size comes from the face sample image of the reference segment's page.
            pageSize = recGraph.FaceSample.Image.Area;
            ReEndAnchorTableZoneAtBottomRight(tableZoneDef, tableZone, tableZoneAnchor, pageSize);
            if (currentPageIndex == tableZoneFaceIndex)
            {
                TableZoneNode tableZoneNode = recGraph.GetTableZoneNode(tableZone);
                tableZoneNode.NodeVM.RaiseAnchorIndicatorTooltipsChanged();
            }
            recGraph.DeleteTransientAnchor(tableZoneAnchor);
            // These are the reference's values after conversion, and every other processed segment
            // receives them.
            double newRight = tableZone.Right.Length;
            double newBottom = tableZone.Bottom.Length;

            // The array has one slot fewer than there are segments, and both loops stop before the
            // last segment, which keeps its own end anchor. Example: three segments give slots 0
            // and 1. The first pass records each end anchor Guid before clearing it, because the
            // second pass needs it to find that anchor's position.
            Guid[] endAnchors = new Guid[tableDef.SegmentTableZones.Count - 1];
            for (int i = 0; i < tableDef.SegmentTableZones.Count - 1; i++)
            {
                if (i == tableZoneFaceIndex)
                    continue;
                otherTableZone = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[i], out otherTableZoneFaceIndex);
                otherTableZoneDef = RecognizeActConfig.GetTableZoneDef(otherTableZone.DefGuid);
                endAnchors[i] = otherTableZoneDef.EndAnchorDefGuid;
                // Don't set it to its old absolute values. If you do the value change notification "TableHasChanged" may not be raised because
                // this value is already what it will be after scaling. Scaling has no side effects on the model then.
                otherTableZoneDef.EndAnchorType = AnchorType.BottomRight;
                otherTableZoneDef.EndAnchorDefGuid = Guid.Empty;
            }

            // The second pass finds each segment's old end anchor from the recorded Guid, rescales
            // the segment against its own page size, and removes the transient anchor node from
            // that page's graph.
            for (int i = 0; i < tableDef.SegmentTableZones.Count - 1; i++)
            {
                if (i == tableZoneFaceIndex)
                    continue;
                otherTableZone = RecognizeActConfig.GetSegmentTableZone(tableDef.SegmentTableZones[i], out otherTableZoneFaceIndex);
                otherTableZoneDef = RecognizeActConfig.GetTableZoneDef(otherTableZone.DefGuid);
                otherAnchor = RecognizeActConfig.GetAnchor(endAnchors[i], otherTableZoneFaceIndex);

                recGraph = Graphs[otherTableZoneFaceIndex] as RecognitionGraph;
                pageSize = recGraph.FaceSample.Image.Area;
                ReEndAnchorTableZoneAtBottomRight(otherTableZoneDef, otherTableZone, otherAnchor, pageSize, newRight, newBottom);
                recGraph.DeleteTransientAnchor(otherAnchor);
            }
            Locator.XmlGeneration.EPanelVM.IsSwitchingAnchor = false;
        }


        /// <summary>
        /// Collects the distinct TableDefs behind the table zone defs in the list, in first-seen
        /// order, and ignores other zone def kinds. Duplicates are detected with List.Contains,
        /// that is TableDef.Equals.
        /// </summary>
        private List<TableDef> GetTables(List<SourceZoneDef> sourceZoneDefs)
        {
            //Find out all TableZone defs, look if their TableDefs are already in the list, if not GetTableDef()
            List<TableDef> tableDefList = new List<TableDef>();
            foreach (SourceZoneDef zd in sourceZoneDefs)
            {
                if (zd is TableZoneDef)
                {
                    TableZoneDef tzd = zd as TableZoneDef;
                    TableDef tableDef = RecognizeActConfig.GetTableDef(tzd.TableDefGuid);
                    if (!tableDefList.Contains(tableDef))
                    {
                        tableDefList.Add(tableDef);
                    }
                }
            }
            return tableDefList;
        }

        /// <summary>
        /// Same as the overload above, but for a list that holds only table zone defs.
        /// </summary>
        private List<TableDef> GetTables(List<TableZoneDef> tableZoneDefs)
        {
            //Find out all table defs, look if they are already in the list, if not GetTableDef()
            List<TableDef> tableDefList = new List<TableDef>();
            foreach (TableZoneDef tableZoneDef in tableZoneDefs)
            {
                TableDef tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                if (!tableDefList.Contains(tableDef))
                {
                    tableDefList.Add(tableDef);
                }
            }
            return tableDefList;
        }

        /// <summary>
        /// Two connections match when GetTargetName gives equal strings, compared ordinally. Two
        /// null names count as a match.
        /// </summary>
        private bool ContainsConnectionForTarget(List<Connection> connections, Connection connection)
        {
            bool found = false;
            foreach (Connection con in connections)
            {
                if (GetTargetName(con) == GetTargetName(connection))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// True as soon as any graph reports a table segment node. An empty Graphs gives false.
        /// </summary>
        public bool ContainsTableSegmentNodes
        {
            get
            {
                bool hasUnremovedTableZones = false;
                foreach (IndexingBaseGraph graph in Graphs)
                {
                    if (graph.ContainsTableSegmentNode)
                    {
                        hasUnremovedTableZones = true;
                        break;
                    }
                }
                return hasUnremovedTableZones;
            }
        }

        /// <summary>
        /// True as soon as any graph reports a table zone node. An empty Graphs gives false.
        /// </summary>
        public bool ContainsTableZoneNodes
        {
            get
            {

                bool hasUnremovedTableZones = false;
                foreach (IndexingBaseGraph graph in Graphs)
                {
                    if (graph.ContainsTableZoneNode)
                    {
                        hasUnremovedTableZones = true;
                        break;
                    }
                }
                return hasUnremovedTableZones;
            }
        }

        /// <summary>
        /// Add a new multi page table definition.
        /// </summary>
        /// <param name="multiPageTableDef">The new multi page table definition to add.</param>
        internal void AddMultiPageTable(MultiPageTableDefinition multiPageTableDef, bool isNewTable)
        {
            LogMultiPageTableDefinition(multiPageTableDef);
            // The TableDef is added to the configuration body before any segment node is created
            // on the graphs.
            RecognizeActConfig.Body.TableDefs.Add(multiPageTableDef.TableDef);
            foreach (var tableSegDef in multiPageTableDef.Segments)
            {
                // Each segment's PageIndex selects the graph that receives its node, so PageIndex
                // must be a valid index into Graphs.
                var recGraph = Graphs[tableSegDef.PageIndex] as RecognitionGraph;
                recGraph.AddTableSegmentNode(multiPageTableDef, tableSegDef, isNewTable);
            }
        }

        /// <summary>
        /// Replace an existing multi page table with another multi page table.
        /// </summary>
        /// <param name="tableNodeVMToBeDeleted">The node view model of the table to be deleted.</param>
        /// <param name="tableToBeDeleted">The existing table to be deleted.</param>
        /// <param name="newTableDefinition">The new table that replaces the old one.</param>
        internal void ReplaceMultiPageTable(TableNodeVM tableNodeVMToBeDeleted, TableDef tableToBeDeleted, MultiPageTableDefinition newTableDefinition)
        {
            // First delete the old one
            DeleteMultiPageTable(tableNodeVMToBeDeleted, tableToBeDeleted);
            // Then add the new one
            AddMultiPageTable(newTableDefinition, false);
        }

        /// <summary>
        /// Updates a multi page table. The table will not be removed and added, instead the table segments will be updated.
        /// The size and position of the table will be retained. The table layout will remain unchanged.
        /// </summary>
        /// <param name="tableNodeVMToBeUpdated">The node view model of the table to be updated.</param>
        /// <param name="tableToBeUpdated">The existing table to be updated.</param>
        /// <param name="newTableDefinition">The new table that replaces the old one.</param>
        internal void UpdateMultiPageTable(TableNodeVM tableNodeVMToBeUpdated, TableDef tableToBeUpdated, MultiPageTableDefinition newTableDefinition)
        {
            // Turns the old table into the new definition in three steps: delete, update, add.
            // First each existing segment is sorted by whether the new definition has a segment
            // for its page. Then new segments with no existing zone on their page are found.
            // Example: old segments on pages 0, 1, 2 and new ones on 1, 2, 3 delete page 0, update
            // pages 1 and 2, and add page 3. All sorting is done before any change, so deletions
            // cannot affect the lookups.
            int faceIndex = -1;
            TableZone tableZone = null;
            TableSegmentDefinition tableSegmentDef = null;
            var segTableZonesToDelete = new List<Tuple<TableZone, int>>();
            var existingSegTableZonesToUpdate = new List<Tuple<TableZone, int, TableSegmentDefinition>>();
            var segDefinitionsToAdd = new List<TableSegmentDefinition>();
            foreach (Guid segGuid in tableToBeUpdated.SegmentTableZones)
            {
                tableZone = RecognizeActConfig.GetSegmentTableZone(segGuid, out faceIndex);
                if (tableZone != null)
                {
                    tableSegmentDef = RecognizeActConfig.GetTableSegmentDefinitionForPage(newTableDefinition.Segments, faceIndex);
                    if (null == tableSegmentDef)
                    {
                        // A current table segment is not used in the new table definition. Delete it.
                        segTableZonesToDelete.Add(new Tuple<TableZone, int>(tableZone, faceIndex));
                    }
                    else
                    {
                        // A current table segment is used in the new table definition. Update it.
                        existingSegTableZonesToUpdate.Add(new Tuple<TableZone, int, TableSegmentDefinition>(tableZone, faceIndex, tableSegmentDef));
                    }
                }
            }

            // Determine which table segment defintions of the new multi page table are pointing to table segments that don't exist in the
            // old table. These segments have to be added.
            foreach (TableSegmentDefinition tsDef in newTableDefinition.Segments)
            {
                // Looks for a segment zone of the existing table on the definition's page. A null
                // result means that page is new to the table.
                tableZone = RecognizeActConfig.GetSegmentTableZone(tableToBeUpdated, tsDef.PageIndex);
                if (null == tableZone)
                {
                    // There is no table zone that corresponds to the given definition. Add the defintion.
                    segDefinitionsToAdd.Add(tsDef);
                }
            }

            // Delete unused table segments.
            foreach (var item in segTableZonesToDelete)
            {
                DeleteMultiPageTableSegment(tableToBeUpdated, item.Item1, item.Item2);
            }
            // Update existing table segments.
            foreach (var item in existingSegTableZonesToUpdate)
            {
                UpdateMultiPageTableSegment(item.Item1, item.Item3);
            }

            // Add new table segments.
            foreach (var tsDef in segDefinitionsToAdd)
            {
                AddMultiPageTableSegment(newTableDefinition, tsDef);
            }

            // The columns read their headers from the table def, so each column node of the given
            // table node raises its connection state change.
            TableZoneNode tzNode = tableNodeVMToBeUpdated.Node as TableZoneNode;
            // Tell the column headers about their changes, they came from the table def.
            foreach (ColumnZoneNode colNode in tzNode.ColumnZoneNodes)
            {
                colNode.NodeVM.RaiseConnectionStateChanged();
            }
        }

        private void UpdateMultiPageTableSegment(TableZone oldSegTableZone, TableSegmentDefinition segDef)
        {
            // The segment definition's PageIndex picks the graph whose node is updated in place.
            var recGraph = Graphs[segDef.PageIndex] as RecognitionGraph;
            recGraph.UpdateTableSegmentNode(oldSegTableZone, segDef);
        }

        private void AddMultiPageTableSegment(MultiPageTableDefinition newTableDef, TableSegmentDefinition newSegDef)
        {
            var recGraph = Graphs[newSegDef.PageIndex] as RecognitionGraph;
            // false is passed for isNewTable, as in ReplaceMultiPageTable.
            recGraph.AddTableSegmentNode(newTableDef, newSegDef, false);
        }

        /// <summary>
        /// Removes one segment of a multi-page table from one page and leaves the other segments
        /// alone. The node and its columns are flagged first; the existing comment gives the
        /// reason. deletingTableSegment makes the deletion handlers remove only this segment. A
        /// confirmed delete request goes to ModelVM. Afterwards, transient smart start and end
        /// anchors on that page are deleted the same way. Nothing happens if the graph has no node
        /// for the zone.
        /// </summary>
        private void DeleteMultiPageTableSegment(TableDef tableDef, TableZone segTableZone, int faceIndex)
        {
            var recGraph = Graphs[faceIndex] as RecognitionGraph;

            // To make sure that an actual "nodeRemoved" event is raised we set AboutToDeleteParent to true
            TableZoneNode tableZoneNode = recGraph.GetTableZoneNode(segTableZone);
            if (null != tableZoneNode)
            {
                tableZoneNode.AutoLayoutInProgress = true;
                foreach (var colNode in tableZoneNode.ColumnZoneNodes)
                {
                    colNode.AutoLayoutInProgress = true;
                    (colNode.NodeVM as ChildNodeVM).AboutToDeleteParent = true;
                }

                // We have to anchor all zones sitting at the table segment at their absolute position and reset the smart anchor
                TableZoneDef tableZoneDef = RecognizeActConfig.GetTableZoneDef(segTableZone.DefGuid);
                TableNodeVM tableZoneNodeVM = tableZoneNode.NodeVM as TableNodeVM;

                // Undo only: We need to set this to true so that the deletion is not undone by clicking the "Table is complete" button.
                // Otherwise a smart anchor would be created automatically.
                deletingTableSegment = true;
                DeleteNodeRequest deleteNodeRequest = new DeleteNodeRequest(tableZoneNodeVM.GraphVM, tableZoneNodeVM, true, new RuleSet());
                deleteNodeRequest.DoDelete = true;
                ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest);

                // Now remove the anchors of the zones
                if (tableZoneDef.AnchorType == AnchorType.Smart)
                {
                    AnchorDef anchorDef = RecognizeActConfig.GetAnchorDef(tableZoneDef.AnchorDefGuid);
                    // Only transient anchor defs lead to deleting the anchor node; other smart
                    // anchors stay on the page.
                    if (anchorDef.IsTransient)
                    {
                        var anchor = RecognizeActConfig.GetAnchor(anchorDef.Guid, faceIndex);
                        if (null != anchor)
                        {
                            var smartAnchorNode = recGraph.GetSmartAnchorNode(anchor);
                            if (null != smartAnchorNode)
                            {
                                DeleteNodeRequest deleteNodeRequest2 = new DeleteNodeRequest(smartAnchorNode.NodeVM.GraphVM, smartAnchorNode.NodeVM, true, new RuleSet());
                                deleteNodeRequest2.DoDelete = true;
                                ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest2);
                            }
                        }
                    }
                }
                if (tableZoneDef.EndAnchorType == AnchorType.Smart)
                {
                    AnchorDef anchorDef = RecognizeActConfig.GetAnchorDef(tableZoneDef.EndAnchorDefGuid);
                    if (anchorDef.IsTransient)
                    {
                        var anchor = RecognizeActConfig.GetAnchor(anchorDef.Guid, faceIndex);
                        if (null != anchor)
                        {
                            var smartAnchorNode = recGraph.GetSmartAnchorNode(anchor);
                            if (null != smartAnchorNode)
                            {
                                DeleteNodeRequest deleteNodeRequest3 = new DeleteNodeRequest(smartAnchorNode.NodeVM.GraphVM, smartAnchorNode.NodeVM, true, new RuleSet());
                                deleteNodeRequest3.DoDelete = true;
                                ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest3);
                            }
                        }
                    }
                }
                deletingTableSegment = false;
            }
        }

        /// <summary>
        /// Flags the table zone node and column nodes of every segment, then sends one confirmed
        /// delete request for the given table node. deletingTableSegment is not set here, so
        /// DeleteTableZoneNodes, if reached for this node, takes its path that also removes the
        /// sibling segments.
        /// </summary>
        private void DeleteMultiPageTable(TableNodeVM tableNodeVMToBeDeleted, TableDef tableToBeDeleted)
        {
            int faceIndex = -1;
            TableZone tableZone;
            TableZoneNode tableZoneNode;
            RecognitionGraph recGraph;
            foreach (Guid segGuid in tableToBeDeleted.SegmentTableZones)
            {
                tableZone = RecognizeActConfig.GetSegmentTableZone(segGuid, out faceIndex);
                if (null != tableZone)
                {
                    recGraph = Graphs[faceIndex] as RecognitionGraph;
                    tableZoneNode = recGraph.GetTableZoneNode(tableZone);

                    // To make sure that an actual "nodeRemoved" event is raised we set AboutToDeleteParent to true
                    if (null != tableZoneNode)
                    {
                        tableZoneNode.AutoLayoutInProgress = true;
                        foreach (var colNode in tableZoneNode.ColumnZoneNodes)
                        {
                            colNode.AutoLayoutInProgress = true;
                            (colNode.NodeVM as ChildNodeVM).AboutToDeleteParent = true;
                        }
                    }
                }
            }

            DeleteNodeRequest deleteNodeRequest = new DeleteNodeRequest(tableNodeVMToBeDeleted.GraphVM, tableNodeVMToBeDeleted, true, new RuleSet());
            deleteNodeRequest.DoDelete = true;
            ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest);
        }

        private void LogMultiPageTableDefinition(MultiPageTableDefinition multiPageTableDef)
        {
            {
                for (int i = 0; i < multiPageTableDef.Segments.Count; i++)
                {
                    var segTableZone = multiPageTableDef.Segments[i].SegmentTableZone;
                    var segTableZoneDef = multiPageTableDef.Segments[i].SegmentTableZoneDef;
                    var boundingBox = segTableZone.BoundingBox;
                }
            }
        }

        /// <summary>
        /// Builds one new Area in device-independent units for each graph that is not virtual, in
        /// Graphs order. A result index equals the face index only when no virtual graph comes
        /// before it. The foreach casts every graph to RecognitionGraph.
        /// </summary>
        internal ObservableCollection<Area> GetAllPageSizes()
        {
            Area pageSize;
            var pageSizes = new ObservableCollection<Area>();
            foreach (RecognitionGraph recGraph in Graphs)
            {
                if (!recGraph.IsVirtual)
                {
                    pageSize = new Area();
                    pageSize.Unit = LengthUnit.DeviceIndependentUnit;
                    pageSize.Width = recGraph.FaceSample.Image.Area.Width;
                    pageSize.Height = recGraph.FaceSample.Image.Area.Height;
                    pageSizes.Add(pageSize);
                }
            }
            return pageSizes;
        }

        /// <summary>
        /// Detaches the node's view model handlers, removes the node from its graph, and deletes
        /// only this segment zone from the configuration. Used when a single segment goes away.
        /// </summary>
        internal void DeleteTableZoneNode(TableZoneNode tableZoneNode, int faceIndex)
        {
            tableZoneNode.NodeVM.DetachEventHandlers();
            tableZoneNode.Graph.Nodes.Remove(tableZoneNode);
            RecognizeActConfig.DeleteSegmentTableZone(tableZoneNode.TableZone, faceIndex);
        }

        /// <summary>
        /// A multi-page table zone was just removed via the X button. Remove all other table zones too.
        /// </summary>
        /// <param name="tableZoneNode">The table zone that was removed.</param>
        /// <param name="faceIndex">The page's face index.</param>
        internal void DeleteTableZoneNodes(TableZoneNode tableZoneNode, int faceIndex)
        {
            // While DeleteMultiPageTableSegment is running, only this page's segment is removed.
            if (deletingTableSegment)
            {
                DeleteTableZoneNode(tableZoneNode, faceIndex);
                return;
            }

            int sibFaceIndex = -1;
            RecognitionGraph recGraph;
            TableZone tableZone;
            TableZoneDef tableZoneDef;
            Anchor anchor;
            AnchorDef anchorDef;
            SmartAnchorNode smartAnchorNode;
            Anchor endAnchor;
            AnchorDef endAnchorDef;
            SmartAnchorNode endSmartAnchorNode;
            TableZoneNode tableZoneNode2;
            List<TableZoneNode> tableZoneNodesToDelete = new List<TableZoneNode>();
            List<SmartAnchorNode> anchorNodesToDelete = new List<SmartAnchorNode>();

            // A table that has no TableDef yet skips the sibling search, and only the
            // configuration deletion at the end runs.
            TableDef tableDef = RecognizeActConfig.GetTableDefOfSegmentTableZone(tableZoneNode.TableZone.SegmentGuid);
            // tableDef will be null if not yet configured.
            if (null != tableDef)
            {
                // First find the table zones on the other pages that belong to the zone to be removed
                foreach (Guid segmentGuid in tableDef.SegmentTableZones)
                {
                    tableZone = RecognizeActConfig.GetSegmentTableZone(segmentGuid, out sibFaceIndex);
                    if (null != tableZone)
                    {
                        recGraph = Graphs[sibFaceIndex] as RecognitionGraph;
                        tableZoneNode2 = recGraph.GetTableZoneNode(tableZone);
                        // A node is collected only if it exists, is not already collected, and
                        // lies on another page. The node being removed is handled by its caller.
                        if (tableZoneNode2 != null && !tableZoneNodesToDelete.Contains(tableZoneNode2) && sibFaceIndex != faceIndex)
                        {
                            // This is a table zone on a sibling page
                            tableZoneNodesToDelete.Add(tableZoneNode2);
                            // Second, if there is a smart anchor involved, delete it
                            tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                            if (null != tableZoneDef)
                            {
                                // Start anchor
                                if (tableZoneDef.AnchorType == AnchorType.Smart)
                                {
                                    anchor = RecognizeActConfig.GetAnchor(tableZoneDef.AnchorDefGuid, sibFaceIndex);
                                    anchorDef = RecognizeActConfig.GetAnchorDef(tableZoneDef.AnchorDefGuid);
                                    // Smart anchors are collected only when their def is
                                    // transient. Start and end anchor nodes are stored in one
                                    // list, so an anchor used as both is removed once.
                                    if (anchorDef.IsTransient)
                                    {
                                        smartAnchorNode = recGraph.GetSmartAnchorNode(anchor);
                                        if (null != smartAnchorNode && !anchorNodesToDelete.Contains(smartAnchorNode))
                                        {
                                            anchorNodesToDelete.Add(smartAnchorNode);
                                        }

                                    }
                                }
                                // End anchor
                                if (tableZoneDef.EndAnchorType == AnchorType.Smart)
                                {
                                    endAnchor = RecognizeActConfig.GetAnchor(tableZoneDef.EndAnchorDefGuid, sibFaceIndex);
                                    endAnchorDef = RecognizeActConfig.GetAnchorDef(tableZoneDef.EndAnchorDefGuid);
                                    if (endAnchorDef.IsTransient)
                                    {
                                        endSmartAnchorNode = recGraph.GetSmartAnchorNode(endAnchor);
                                        if (null != endSmartAnchorNode && !anchorNodesToDelete.Contains(endSmartAnchorNode))
                                        {
                                            anchorNodesToDelete.Add(endSmartAnchorNode);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // Now remove all the zones that we have collected
                foreach (TableZoneNode tzNode in tableZoneNodesToDelete)
                {
                    // Nodes are removed only after the search is done, so the graph lookups in the
                    // loop above see unchanged graphs.
                    tzNode.Graph.Nodes.Remove(tzNode);
                }
                foreach (SmartAnchorNode saNode in anchorNodesToDelete)
                {
                    saNode.Graph.Nodes.Remove(saNode);
                }
            }
            // The table zone is deleted from the configuration whether or not a TableDef was
            // found.
            RecognizeActConfig.DeleteTableZone(tableZoneNode.TableZone, faceIndex);

        }

        /// <summary>
        /// Removes one column node in order: from its table zone node, from the composite view
        /// model, from the graph, and last its segment column zone from the configuration.
        /// </summary>
        internal void DeleteColumnZoneNode(ColumnZoneNode colZoneNode, int faceIndex)
        {
            TableZoneNode tzNode = colZoneNode.Parent as TableZoneNode;
            tzNode.RemoveColumnZoneNode(colZoneNode);
            CompositeNodeVM compNodeVM = tzNode.NodeVM as CompositeNodeVM;
            ChildNodeVM zoneVM = colZoneNode.NodeVM as ChildNodeVM;
            compNodeVM.RemoveChild(zoneVM);
            colZoneNode.Graph.Nodes.Remove(colZoneNode);
            RecognizeActConfig.DeleteSegmentColumnZone(colZoneNode.ColumnZone, faceIndex);
        }

        /// <summary>
        /// A multi-page column zone was just removed via the X button. Remove all other table column zones too.
        /// </summary>
        /// <param name="colZoneNode">The column zone that was removed.</param>
        /// <param name="faceIndex">The page's face index.</param>
        internal void DeleteColumnZoneNodes(ColumnZoneNode colZoneNode, int faceIndex)
        {
            // While DeleteMultiPageTableSegment is running, only this column is removed.
            if (deletingTableSegment)
            {
                DeleteColumnZoneNode(colZoneNode, faceIndex);
                return;
            }

            int sibFaceIndex = -1;
            TableZone tableZone;
            TableZoneNode tableZoneNode;
            ColumnZone colZone;
            ColumnZoneNode colZoneNode2;
            CompositeNodeVM compNodeVM;
            ChildNodeVM zoneVM;
            List<ColumnZoneNode> colZoneNodesToDelete = new List<ColumnZoneNode>();
            ChildNodeVM childNodeVM = colZoneNode.NodeVM as ChildNodeVM;
            // Captured before anything is removed. It is true when the whole table is being
            // deleted, and then the re-layout at the end is skipped.
            bool aboutToDeleteParent = childNodeVM.AboutToDeleteParent;
            TableZoneNode tzNode = colZoneNode.Parent as TableZoneNode;
            // Columns are matched across pages by their position in ChildZones. Every segment must
            // hold at least this many columns in the same order, or the indexer below throws.
            int indexInTableZone = tzNode.TableZone.ChildZones.IndexOf(colZoneNode.ColumnZone);

            TableDef tableDef = RecognizeActConfig.GetTableDefOfSegmentTableZone(tzNode.TableZone.SegmentGuid);
            if (null != tableDef)
            {
                // First find the column zones on the other pages
                foreach (Guid segGuid in tableDef.SegmentTableZones)
                {
                    tableZone = RecognizeActConfig.GetSegmentTableZone(segGuid, out sibFaceIndex);
                    if (null != tableZone)
                    {
                        colZone = tableZone.ChildZones[indexInTableZone] as ColumnZone;
                        colZoneNode2 = (Graphs[sibFaceIndex] as RecognitionGraph).GetColumnZoneNode(colZone);
                        if (null != colZoneNode2 && !colZoneNodesToDelete.Contains(colZoneNode2) && sibFaceIndex != faceIndex)
                        {
                            // This is a column zone on a sibling page
                            colZoneNodesToDelete.Add(colZoneNode2);
                        }
                    }
                }
                // Now remove all the column zones that we have collected
                foreach (ColumnZoneNode colNode in colZoneNodesToDelete)
                {
                    // Each sibling column is removed from its table node, its composite view model
                    // and its graph, the same sequence DeleteColumnZoneNode uses.
                    tableZoneNode = colNode.Parent as TableZoneNode;
                    tableZoneNode.RemoveColumnZoneNode(colNode);
                    compNodeVM = tableZoneNode.NodeVM as CompositeNodeVM;
                    zoneVM = colNode.NodeVM as ChildNodeVM;
                    compNodeVM.RemoveChild(zoneVM);
                    colNode.Graph.Nodes.Remove(colNode);
                }
            }
            // The configuration deletion runs even when no TableDef was found.
            RecognizeActConfig.DeleteColumnZone(colZoneNode.ColumnZone, faceIndex);

            // Notify the view model that a column mis missing
            if (null != tzNode && tzNode.ColumnZoneNodes.Count > 0 && !aboutToDeleteParent)
            {
                var recGraph = Graphs[faceIndex] as RecognitionGraph;
                OnTableLayoutChanged(recGraph, tzNode);
                recGraph.RecognizeZone(tzNode.NodeVM, false);
            }
        }

        internal void AddColumnZoneNodes(NodeType nodeType, double canvasLeft, double canvasTop, double width, double height, TableZoneNode tableZoneNode, int faceIndex)
        {
            // The number of existing child view models decides the number proposed for the new
            // column's name.
            int columnsCount = tableZoneNode.TableNodeVM.Childs.Count;
            TableZone tableZone = tableZoneNode.TableZone;
            TableZoneDef tableZoneDef = RecognizeActConfig.FindElementDef(tableZone.DefGuid) as TableZoneDef;
            if (null == tableZoneDef)
            {
                throw new ArgumentException("Cannot add column because TableZoneDef of TableZone was not found.");
            }
            TableDef tableDef = RecognizeActConfig.FindTableDef(tableZoneDef.TableDefGuid);
            if (null == tableDef)
            {
                throw new ArgumentException("Cannot add column because TableDef was not found.");
            }

            // Creates one ColumnDef shared by all segments, with the given width and a name made
            // unique within the table. Example: with three columns, EnsureUniqueColumnName is
            // called with 4. The def is added to the TableDef before any segment gets its column
            // zone.
            ColumnDef colDef = ColumnDefFactory.Create();
            colDef.Width.Length = width;
            colDef.Width.Unit = LengthUnit.DeviceIndependentUnit;
            string baseName = App.Instance.Localization.GetLocalizedString("DWPC_XmlGeneration_Column");
            colDef.Name = RecognizeActConfig.EnsureUniqueColumnName(tableDef, tableDef.Name, baseName, columnsCount + 1);
            tableDef.Columns.Add(colDef);
            // A table zone not yet listed among the TableDef's segments still gets the column, in
            // addition to every listed segment.
            if (!tableDef.SegmentTableZones.Contains(tableZone.SegmentGuid))
            {
                AddColumnToTableSegment(tableZone.SegmentGuid, colDef, canvasLeft, canvasTop, width, height);
            }
            foreach (var tsGuid in tableDef.SegmentTableZones)
            {
                AddColumnToTableSegment(tsGuid, colDef, canvasLeft, canvasTop, width, height);
            }
        }

        /// <summary>
        /// Adds a column zone and its def to one segment. The new column sits just right of the
        /// table's current box, with the table's top and height and the given width. Example: table
        /// left 100 and width 300 put the column at left 400. The table's own width is not changed
        /// here. The column copies the table's anchor type, and the anchor def Guid is copied only
        /// for smart anchoring. Nothing happens if the segment zone or its def is missing.
        /// </summary>
        private void AddColumnToTableSegment(Guid tableSegGuid, ColumnDef colDef, double canvasLeft, double canvasTop, double width, double height)
        {
            int faceIndex = -1;
            TableZone tableZone = RecognizeActConfig.GetSegmentTableZone(tableSegGuid, out faceIndex);
            if (null != tableZone)
            {
                TableZoneDef tableZoneDef = RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                if (null != tableZoneDef)
                {
                    RecognitionGraph recGraph = Graphs[faceIndex] as RecognitionGraph;
                    ColumnZoneDef colZoneDef = ColumnZoneDefFactory.Create();
                    colZoneDef.ColumnDefGuid = colDef.Guid;
                    colZoneDef.SearchStrategy.PageNumber = (uint)(faceIndex + 1); // First page is 1
                    colZoneDef.SearchStrategy.Direction.PageOrder = PageOrderType.Vertical;
                    colZoneDef.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.LeftToRight;
                    colZoneDef.Name = colDef.Name;
                    colZoneDef.AnchorType = tableZoneDef.AnchorType;
                    if (colZoneDef.AnchorType == AnchorType.Smart)
                    {
                        colZoneDef.AnchorDefGuid = tableZoneDef.AnchorDefGuid;
                    }
                    ColumnZone newColZone = ColumnZoneFactory.Create();
                    newColZone.DefGuid = colZoneDef.Guid;
                    newColZone.Definition = colZoneDef;
                    newColZone.BoundingBox.Top = tableZone.BoundingBox.Top;
                    newColZone.BoundingBox.Left = tableZone.BoundingBox.Left + tableZone.BoundingBox.Width;
                    newColZone.BoundingBox.Height = tableZone.BoundingBox.Height;
                    newColZone.BoundingBox.Width = width;
                    tableZoneDef.ColumnZoneDefs.Add(colZoneDef);
                    tableZone.ChildZones.Add(newColZone);
                    recGraph.AddColumnZoneNode(tableZone, newColZone);
                }
            }
        }

        /// <summary>
        /// Returns quietly when the zone's def is not a TableZoneDef, and throws when the TableDef
        /// is missing. Right is recomputed for the given segment. If it is not the last segment,
        /// Right is recomputed for every other segment except the last. The faceIndex parameter is
        /// reused as the out value of each lookup.
        /// </summary>
        public void UpdateTableRight(TableZone tableZone, int faceIndex)
        {
            RecognitionGraph graph;
            Area area;
            var tableZoneDef = RecognizeActConfig.GetZoneDef(tableZone.DefGuid) as TableZoneDef;
            if (tableZoneDef == null)
                return;

            TableDef tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
            if (null == tableDef)
            {
                throw new ArgumentException("UpdateTableRight() failed because TableDef of TableZone was not found.");
            }

            graph = Graphs[faceIndex] as RecognitionGraph;
            area = graph.FaceSample.Image.Area;
            UpdateSegmentTableRight(tableZone, faceIndex, area);
            if (!RecognizeActConfig.IsLastTableSegment(tableZone.SegmentGuid))
            {
                // This is a multi page table, update the table in all other graphs too.
                foreach (var tz in RecognizeActConfig.GetAllTableSegmentsExceptLast(tableDef))
                {
                    TableZone other = RecognizeActConfig.GetSegmentTableZone(tz.SegmentGuid, out faceIndex);
                    if (other != tableZone)
                    {
                        graph = Graphs[faceIndex] as RecognitionGraph;
                        area = graph.FaceSample.Image.Area;
                        UpdateSegmentTableRight(other, faceIndex, area);
                    }
                }
            }
        }

        /// <summary>
        /// Right.Length becomes the table's absolute right edge minus the X of the point from
        /// GetTableEndAnchorPoint. The absolute left is the box Left plus the X from
        /// GetTableStartAnchorPoint. Example: start X 100, Left 20 and Width 300 give a right edge
        /// of 420. An end X of 600 gives Right.Length -180. If either X is NaN, Right stays
        /// unchanged and NaN is returned.
        /// </summary>
        private double UpdateSegmentTableRight(TableZone tableZone, int faceIndex, Area faceArea)
        {
            // Find out where the anchors are
            Point endAnchorPos = RecognizeActConfig.GetTableStartAnchorPoint(tableZone, faceIndex, faceArea);
            Point startAnchorPos = RecognizeActConfig.GetTableEndAnchorPoint(tableZone, faceIndex, faceArea);

            if (Double.IsNaN(endAnchorPos.X) || Double.IsNaN(startAnchorPos.X))
            {
                return Double.NaN;
            }

            double left = endAnchorPos.X + tableZone.BoundingBox.Left;
            double right = left + tableZone.BoundingBox.Width;

            double width = startAnchorPos.X - right;
            tableZone.Right.Length = -width;
            return tableZone.Right.Length;
        }

        /// <summary>
        /// Works like UpdateTableRight, but the other segments except the last do not get their own
        /// Bottom recomputed. They get a new height from the Bottom.Length just computed. Each of
        /// their nodes is flagged as auto-layout while its size changes.
        /// </summary>
        public void UpdateTableBottom(TableZone tableZone, int faceIndex)
        {
            RecognitionGraph graph;
            Area area;
            TableZoneNode node;
            var tableZoneDef = RecognizeActConfig.GetZoneDef(tableZone.DefGuid) as TableZoneDef;
            if (tableZoneDef == null)
                return;

            TableDef tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
            if (null == tableDef)
            {
                throw new ArgumentException("UpdateTableBottom() failed because TableDef of TableZone was not found.");
            }
            graph = Graphs[faceIndex] as RecognitionGraph;
            area = graph.FaceSample.Image.Area;
            // Calculate the new bottom property
            double newHeight = UpdateSegmentTableBottom(tableZone, faceIndex, area);
            if (!RecognizeActConfig.IsLastTableSegment(tableZone.SegmentGuid))
            {
                // This is a multi page table, update the table in all other graphs too.
                foreach (var tz in RecognizeActConfig.GetAllTableSegmentsExceptLast(tableDef))
                {
                    TableZone other = RecognizeActConfig.GetSegmentTableZone(tz.SegmentGuid, out faceIndex);
                    if (other != tableZone)
                    {
                        graph = Graphs[faceIndex] as RecognitionGraph;
                        area = graph.FaceSample.Image.Area;
                        node = graph.GetTableZoneNode(other);
                        node.AutoLayoutInProgress = true;
                        SetSegmentTableHeightForBottom(other, faceIndex, area, newHeight);
                        node.AutoLayoutInProgress = false;
                    }
                }
            }
        }

        /// <summary>
        /// The height becomes the distance from the absolute top to the end anchor point plus
        /// newBottom. Example: start Y 100 and Top 50 give a top of 150. End Y 900 and newBottom
        /// -100 give 800, so the height is 650. Every child zone receives the same height. If
        /// either anchor X is NaN, nothing changes.
        /// </summary>
        private double SetSegmentTableHeightForBottom(TableZone tableZone, int faceIndex, Area faceArea, double newBottom)
        {
            // Find out where the anchors are
            Point startAnchorPos = RecognizeActConfig.GetTableStartAnchorPoint(tableZone, faceIndex, faceArea);
            Point endAnchorPos = RecognizeActConfig.GetTableEndAnchorPoint(tableZone, faceIndex, faceArea);
            if (Double.IsNaN(startAnchorPos.X) || Double.IsNaN(endAnchorPos.X))
            {
                return Double.NaN;
            }

            double top = startAnchorPos.Y + tableZone.BoundingBox.Top;
            double heightDistanceToBottom = endAnchorPos.Y + newBottom;

            double height = heightDistanceToBottom - top;

            tableZone.BoundingBox.Height = height;
            foreach (Zone zone in tableZone.ChildZones)
            {
                zone.BoundingBox.Height = height;
            }
            return height;
        }

        /// <summary>
        /// Bottom.Length becomes the table's absolute bottom edge minus the end anchor Y. Example:
        /// start Y 100, Top 50 and Height 600 give a bottom of 750. An end Y of 900 gives
        /// Bottom.Length -150. If either anchor X is NaN, Bottom stays unchanged.
        /// </summary>
        private double UpdateSegmentTableBottom(TableZone tableZone, int faceIndex, Area faceArea)
        {
            // Find out where the anchors are
            Point startAnchorPos = RecognizeActConfig.GetTableStartAnchorPoint(tableZone, faceIndex, faceArea);
            Point endAnchorPos = RecognizeActConfig.GetTableEndAnchorPoint(tableZone, faceIndex, faceArea);

            if (Double.IsNaN(startAnchorPos.X) || Double.IsNaN(endAnchorPos.X))
            {
                return Double.NaN;
            }

            double top = startAnchorPos.Y + tableZone.BoundingBox.Top;
            double bottom = top + tableZone.BoundingBox.Height;

            double height = endAnchorPos.Y - bottom;
            tableZone.Bottom.Length = -height;

            return tableZone.Bottom.Length;
        }

        /// <summary>
        /// Resolves the ColumnDef shared by all segments of the column, then asks each graph in
        /// turn. It is true if any graph reports that def as connected, and false if the def cannot
        /// be found.
        /// </summary>
        public bool IsColumnConnected(ColumnZone columnZone)
        {
            bool connected = false;
            ColumnDef columnDef = RecognizeActConfig.GetColumnDefOfSegmentColumnZone(columnZone);
            if (null != columnDef)
            {
                foreach (RecognitionGraph graph in Graphs)
                {
                    if (graph.IsColumnConnected(columnDef))
                    {
                        connected = true;
                        break;
                    }
                }
            }
            return connected;
        }

        /// <summary>
        /// True as soon as any connection of any item in the group comes from a column zone of a
        /// different TableDef. Connections from other source kinds are ignored, and a group with no
        /// items gives false.
        /// </summary>
        public bool IsOtherTableConnectedToItemGroup(TableDef tableDef, ItemGroup itemGroup)
        {
            bool itemGroupConnectedToOtherTable = false;
            foreach (XmlItem iGrpItem in itemGroup.Items)
            {
                foreach (Connection con in iGrpItem.ConnectionTarget)
                {
                    if (con.Source is ColumnZoneSource)
                    {
                        ColumnZoneSource cZSource = con.Source as ColumnZoneSource;
                        if (cZSource.TableDefGuid != tableDef.Guid)
                        {
                            itemGroupConnectedToOtherTable = true;
                            break;
                        }
                    }
                }
                if (itemGroupConnectedToOtherTable)
                {
                    break;
                }
            }
            return itemGroupConnectedToOtherTable;
        }

        /// <summary>
        /// A table without a TableDef, or the first segment of a table, only gets its own top set.
        /// For any later segment, every segment except the first gets the new top. Moving a
        /// non-last segment adjusts the height of the last one, and moving the last adjusts the
        /// heights of the non-last ones. The segment passed in keeps its height, and only the other
        /// segments also get their child zone tops set.
        /// </summary>
        public void SetTableTop(TableZone tableZone, double top, int faceIndex)
        {
            RecognitionGraph graph;
            TableZoneNode tableZoneNode = null;
            var tableDef = RecognizeActConfig.GetTableDefOfSegmentTableZone(tableZone.SegmentGuid);

            // tableDef might be null if not yet configured
            if (null == tableDef)
            {
                tableZone.BoundingBox.Top = top;
                return;
            }

            bool isFirstPageTable = RecognizeActConfig.IsFirstTableSegment(tableZone.SegmentGuid);
            bool isLastPageTable = RecognizeActConfig.IsLastTableSegment(tableZone.SegmentGuid);
            if (isFirstPageTable)
            {
                tableZone.BoundingBox.Top = top;
            }
            else
            {
                foreach (TableZone tz in RecognizeActConfig.GetAllTableSegmentsExceptFirst(tableDef))
                {
                    RecognizeActConfig.GetSegmentTableZone(tz.SegmentGuid, out faceIndex);
                    graph = Graphs[faceIndex] as RecognitionGraph;
                    tableZoneNode = graph.GetTableZoneNode(tz);
                    tableZoneNode.AutoLayoutInProgress = true;
                    if (RecognizeActConfig.IsLastTableSegment(tz.SegmentGuid) && !isLastPageTable)
                    {
                        // The height must be adjusted before the top is assigned below, because
                        // SetSegmentTableHeightForTop measures the move from the old top.
                        SetSegmentTableHeightForTop(tz, top);
                    }
                    if (!RecognizeActConfig.IsLastTableSegment(tz.SegmentGuid))
                    {
                        if (isLastPageTable)
                        {
                            SetSegmentTableHeightForTop(tz, top);
                        }
                    }
                    tz.BoundingBox.Top = top;
                    if (tz != tableZone)
                    {
                        foreach (var zone in tz.ChildZones)
                        {
                            zone.BoundingBox.Top = top;
                        }
                    }
                    tableZoneNode.AutoLayoutInProgress = false;
                }

            }
        }

        /// <summary>
        /// The height shrinks by the distance the top moves down, so the bottom edge stays fixed.
        /// Example: moving the top from 100 to 130 turns a height of 500 into 470. Every child zone
        /// takes the new height.
        /// </summary>
        private double SetSegmentTableHeightForTop(TableZone tableZone, double newTop)
        {
            double origTop = tableZone.BoundingBox.Top;
            double topIncrease = newTop - origTop;
            double height = tableZone.BoundingBox.Height - topIncrease;
            tableZone.BoundingBox.Height = height;

            foreach (Zone zone in tableZone.ChildZones)
            {
                zone.BoundingBox.Height = height;
            }
            return height;
        }

        public void UpdateAllTableBottomAndRightValues()
        {
            // Runs only when the configuration exists and has exactly one face layout per graph,
            // so that i indexes both lists. Each table zone on each page gets its Bottom and Right
            // recomputed against that page's image area.
            if (null != RecognizeActConfig && RecognizeActConfig.Body.FaceLayouts.Count == Graphs.Count)
            {
                Area area;
                TableZone tableZone;
                for (int i = 0; i < RecognizeActConfig.Body.FaceLayouts.Count; i++)
                {
                    area = (Graphs[i] as RecognitionGraph).FaceSample.Image.Area;
                    foreach (var zone in RecognizeActConfig.Body.FaceLayouts[i].Zones)
                    {
                        if (zone is TableZone)
                        {
                            tableZone = zone as TableZone;
                            UpdateSegmentTableBottom(tableZone, i, area);
                            UpdateSegmentTableRight(tableZone, i, area);
                        }
                    }
                }
            }
        }
        #endregion Delete Zone, Delete Anchor
    }
}
