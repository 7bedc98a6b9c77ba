/*
 * Rules the graphical editor checks before it adds a connection or a node, each answering through
 * OnValidate whether the operation may go ahead. The two connection rules share a base that holds
 * the link type, the source and target node view models and the graph view model. They only allow
 * a link from a ZoneNode to a ConnectionTargetNode inside the right kind of graph: an
 * IndexingGraph for recognition fields, an XmlGenerationGraph for XML items. After that they
 * narrow the answer by value type, existing connections, writability, locking and table-column
 * constraints. CanAddNodeInModeRule decides whether a node may be added from the mode's source
 * type and licenses, the printer face sample, the number of sample graphs, table nodes already
 * present and the allowed import document types.
 */
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Printer.Configurator.Model;
using Rule = RalviVik.Silverlight.GraphicalEditing4.Rules.Rule;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.GraphicalEditing4.Rules;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Only stores the operation inputs; subclasses read them through the protected getters and
    /// supply the checks in OnValidate.
    /// </summary>
    public abstract class CanAddConnectionRuleBase : Rule
    {
        private LinkType linkType;
        private NodeVM sourceNodeVM;
        private NodeVM targetNodeVM;
        private GraphVM graphVM;

        public CanAddConnectionRuleBase(OperationType opType, LinkType linkType, NodeVM source, NodeVM target, GraphVM graphVM)
            : base(opType)
        {
            this.linkType = linkType;
            this.sourceNodeVM = source;
            this.targetNodeVM = target;
            this.graphVM = graphVM;
        }

        protected LinkType LinkType
        {
            get { return this.linkType;}
        }
        protected NodeVM SourceNodeVM
        {
            get { return this.sourceNodeVM; }
        }
        protected NodeVM TargetNodeVM
        {
            get { return this.targetNodeVM; }
        }
        protected GraphVM GraphVM
        {
            get { return this.graphVM; }
        }
    }

    public class CanAddConnectionRule : CanAddConnectionRuleBase
    {
        private RecognitionField recField;
        public CanAddConnectionRule(OperationType opType, LinkType linkType, NodeVM source, NodeVM target, RecognitionField recField, GraphVM graphVM)
            : base(opType, linkType, source, target, graphVM)
        {
            this.recField = recField;
        }


        protected override bool OnValidate()
        {
            bool result = false;
            // If any node, the graph or the field is null, the result stays false.
            if (SourceNodeVM.Node != null && TargetNodeVM.Node != null && GraphVM.Graph != null && recField != null)
            {
                Node sourceNode = SourceNodeVM.Node;
                Node targetNode = TargetNodeVM.Node;

                Graph graph = GraphVM.Graph;
                if (graph is IndexingGraph && sourceNode is ZoneNode && targetNode is ConnectionTargetNode)
                {
                    ConnectionTargetNode ctv = targetNode as ConnectionTargetNode;

                    // Text and Keywords fields may be connected only while their first
                    // value-target list is empty; every other field type passes this step.
                    // Example: a Text field that already has one value target gives false.
                    result = recField.DWFieldType != DWFieldType.Text && recField.DWFieldType != DWFieldType.Keywords ||
                             recField.ValueTargets[0].Count == 0;

                    // These checks run only when the target has a file cabinet field or a dialog
                    // field; the connection needs the file cabinet field to be writable and the
                    // dialog field to be unlocked.
                    if (ctv.FileCabinetField != null)
                    {
                        result = result && ctv.FileCabinetField.Writable;
                    }
                    if (ctv.Field != null)
                    {
                        result = result && !ctv.Field.Locked;
                    }
                }
            }
            return result;
        }
    }

    public class CanAddNodeInModeRule : Rule
    {
        private NodeType nodeType;
        private GraphVM graphVM;
        private Mode currentMode;

        public CanAddNodeInModeRule(OperationType opType, NodeType nodeType, GraphVM graphVM, Mode currentMode)
            : base(opType)
        {
            this.nodeType = nodeType;
            this.graphVM = graphVM;
            this.currentMode = currentMode;
        }

        protected override bool OnValidate()
        {
            // Starts as true. Only the Web Capture branch can turn it false, and it is read only
            // at the final check.
            bool result = true;

            // Web Capture-specific rule
            if (currentMode.Config.SourceType == DocumentSourceType.WebCapture)
            {
                if (graphVM.Graph is SeparationGraph)
                {
                    // Separation and indexing graphs both need the BarcodeAndForms license under
                    // Web Capture; other graph types are left as allowed.
                    result = currentMode.HaveLicense("BarcodeAndForms");
                }
                else if (graphVM.Graph is IndexingGraph)
                {
                    result = currentMode.HaveLicense("BarcodeAndForms");
                }
            }

            // haveFaceSample becomes true only for a PrinterGraph whose face sample has image
            // data. printerSampleCount is the number of graphs in the model, and it is counted
            // only in that case.
            var haveFaceSample = false;
            var printerSampleCount = 0;
            if (graphVM.Graph is PrinterGraph)
            {
                var g = graphVM.Graph as PrinterGraph;
                haveFaceSample = g.FaceSample != null && g.FaceSample.Image != null && g.FaceSample.Image.Data != null;
                if (haveFaceSample)
                {
                    printerSampleCount = g.Model.Graphs.Count;
                }
            }

            if (nodeType.NodeTypeDefinition.ModelRuntimeType == typeof(TableSegmentNode))
            {
                // If there is no face sample (i.e. we don't have a first structured page, so nothing for users to base segment on)
                // or if there are fewer than two printer samples (i.e. too few to distinguish between structured page layouts),
                // do not allow user to add a segment
                if (!haveFaceSample || printerSampleCount < 2)
                {
                    return false; 
                }
            }
            if (nodeType.NodeTypeDefinition.ModelRuntimeType == typeof(TableSegmentNode) ||
                nodeType.NodeTypeDefinition.ModelRuntimeType == typeof(TableZoneNode))
            {
                // The single-table limit is checked only when the editor model is an
                // IndexingBaseEditorModel; other models skip it.
                if (graphVM.ModelVM.Model is IndexingBaseEditorModel)
                {
                    IndexingBaseEditorModel model = graphVM.ModelVM.Model as IndexingBaseEditorModel;
                    // table segment nodes also account for the ones added in segmentEditorModel
                    bool tableSegmentNodes = model.ContainsTableSegmentNodes;
                    bool tableZoneNodes = model.ContainsTableZoneNodes;
                    if (tableSegmentNodes || tableZoneNodes)
                    {
                        return false; // only one segment and table zone node per graph allowed
                    }
                }
            }

            // True when no import document types are set, or when the set holds exactly one entry
            // equal to the name of DocType.Image. Example: a set of Image and one other type gives
            // false.
            bool allDocTypesAllowed = currentMode.CurrentImportDocTypes == null || (currentMode.CurrentImportDocTypes.Contains(DocType.Image.ToString()) && currentMode.CurrentImportDocTypes.Count == 1);

            // The node is allowed only when all three hold: the import types pass, result is still
            // true, and a face sample exists. Otherwise the rule falls through to false.
            if (allDocTypesAllowed)
            {
                if (result)
                {
                    return haveFaceSample;
                }
            }
            return false;
        }
    }

    public class CanAddXmlConnectionRule : CanAddConnectionRuleBase
    {
        private XmlItem xmlItem;
        public CanAddXmlConnectionRule(OperationType opType, LinkType linkType, NodeVM source, NodeVM target, XmlItem xmlItem, GraphVM graphVM)
            : base(opType, linkType, source, target, graphVM)
        {
            this.xmlItem = xmlItem;
        }


        protected override bool OnValidate()
        {
            bool result = false;
            if (SourceNodeVM.Node != null && TargetNodeVM.Node != null && GraphVM.Graph != null)
            {
                Node sourceNode = SourceNodeVM.Node;
                Node targetNode = TargetNodeVM.Node;

                Graph graph = GraphVM.Graph;
                if (graph is XmlGenerationGraph && sourceNode is ZoneNode && targetNode is ConnectionTargetNode && xmlItem != null)
                {
                    ConnectionTargetNode ctv = targetNode as ConnectionTargetNode;

                    ObservableCollection<Connection> targets = ctv.Target;
                    // Date and numeric items accept a connection only while the target has no
                    // connections yet; other items pass this step.
                    result = !(xmlItem is XmlDateItem || xmlItem is XmlNumericItem) || targets.Count == 0;

                    XmlGenerationGraph xmlGraph = GraphVM.Graph as XmlGenerationGraph;
                    // The item's parent group decides whether the item counts as a table column,
                    // which drives both branches below.
                    ItemGroup parentGroup = xmlGraph.RecognizeActConfig.GetParentItemGroup(xmlItem);
                    if (sourceNode is ColumnZoneNode) // column zone nodes only allow connecting with the table columns
                    {
                        result = result && IsColumnDefinition(parentGroup);
                        // The table is reached from the column's parent table zone through its
                        // TableZoneDef guid. The link is refused when a different table is already
                        // connected to the same item group.
                        TableZoneNode tableZoneNode = ((sourceNode as ColumnZoneNode).Parent) as TableZoneNode;
                        RecognitionGraph graph1 = GraphVM.Graph as RecognitionGraph;
                        TableZoneDef tableZoneDef =
                            graph1.RecognizeActConfig.GetTableZoneDef(tableZoneNode.TableZone.DefGuid);
                        TableDef tableDef = graph1.RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                        result = result && !graph1.EditorModel.IsOtherTableConnectedToItemGroup(tableDef, parentGroup);

                    }
                    else // just disallow connecting column definitions with other zone nodes
                    {
                        result = result && !IsColumnDefinition(parentGroup);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A group counts as a column definition when it is a Row group whose EditorOptions is not
        /// "PreferRows"; a null group never counts.
        /// </summary>
        private bool IsColumnDefinition(ItemGroup parentGroup)
        {
            return parentGroup != null && parentGroup.GroupType == ItemGroupType.Row && parentGroup.EditorOptions != "PreferRows";
        }
    }
}
