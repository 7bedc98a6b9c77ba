/*
 * Adapts the generic graph editor base class to a SmartConnect configuration held by an
 * ISCModelProvider. Edits made on the canvas arrive through the ModelAdd and ModelDelete
 * overrides. These dispatch on the runtime type recorded in each node or link type definition and
 * forward the request to the model provider, with deletions keyed by Guid. The current graph is an
 * SCGraphVM built from the provider's CurrentConfiguration, and screenshot and refresh calls are
 * passed on to that graph. Deletion checks build localized confirmation texts that list what else
 * is affected, and toolbox availability can be overridden by a dictionary supplied from outside.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    /// <summary>
    /// This is a graph editor viewmodel for SmartConnect specific 
    /// requirements
    /// </summary>
    public class SCEditorVM : ModelVM
    {
        /// <summary>
        /// Definition of graph type for SmartConnect
        /// </summary>
        GraphType graphType;
        /// <summary>
        /// Source of the current configuration and target of every add and delete request. Only the
        /// two-argument constructor sets it, so members that read Model or Configuration need that
        /// constructor to have been used.
        /// </summary>
        private ISCModelProvider model;
        /// <summary>
        /// Optional per-node-type override of whether a toolbox button may add a node. It is null
        /// until ConfigureElementToolButtonAvailability is called, and node types missing from it
        /// fall back to the base rule.
        /// </summary>
        private Dictionary<NodeType, bool> elementToolButtonAvailability;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Contains TypeDefinitions for model class</param>
        public SCEditorVM(ModelType type)
            : base(type)
        {
            // Looks up the graph type by its fixed name in the model type passed to the base
            // constructor; BuildFromConfiguration uses it for the graph it creates.
            this.graphType = this.ModelType.GetGraphType("SmartConnectGraph");

            this.RegisterEvents();
        }

        /// <summary>
        /// Constructor. 
        /// This constructor should be used for creating the SCEditorVM.
        /// </summary>
        /// <param name="model">SCModelProvider</param>
        /// <param name="type">GraphTypeDefinition for a SCEditorVM</param>
        public SCEditorVM(ModelType type, ISCModelProvider model)
            : this(type)
        {
            // Must be assigned before BuildFromConfiguration runs, since Configuration reads
            // through Model.
            this.model = model;

            //Init Graph
            this.BuildFromConfiguration();
        }

        public ISCModelProvider Model
        {
            get { return this.model; }
        }

        /// <summary>
        /// Read from the provider on every access rather than captured here, so it reflects
        /// whichever configuration the provider holds at that moment.
        /// </summary>
        public SmartConnectConfiguration Configuration
        {
            get { return this.Model.CurrentConfiguration; }
        }

        /// <summary>
        /// Replaces all graphs with a single SCGraphVM for the current configuration. With no
        /// configuration the editor is left with no graphs and CurrentGraph is not reassigned.
        /// </summary>
        private void BuildFromConfiguration()
        {
            this.ClearGraphs();
            if (this.Configuration != null)
            {
                SCGraphVM graph = new SCGraphVM(this, this.graphType, this.Configuration);
                this.AddGraph(graph);
                this.CurrentGraph = graph;
                // Raised explicitly so bound views pick up the newly assigned graph.
                this.RaisePropertyChanged("CurrentGraph");
            }
        }

        private void RegisterEvents()
        {

        }

        /// <summary>
        /// If users drag a new link from one node to another, 
        /// DragDropInteraction will create a LinkVM with correct LinkTypeDefiniton
        /// and will be passed to model to create the new link.
        /// A new connection is created between a zone and a collection of connections.
        /// </summary>
        /// <param name="linkType"></param>
        /// <param name="graphVM"></param>
        /// <param name="sourceNodeVM"></param>
        /// <param name="targetNodeVM"></param>
        /// <returns></returns>
        protected override object ModelAddLink(LinkType linkType, GraphVM graphVM, NodeVM sourceNodeVM, NodeVM targetNodeVM)
        {
            // Stays null for any link that is not a connection from a zone to a connection list,
            // and null is what the base class then receives.
            object returnValue = null;
            //create new connection
            if (linkType.TypeDefinition.ModelRuntimeType == typeof(Connection))
            {
                // The source node must wrap a Zone and the target node must wrap the connection
                // collection itself; any other pairing leaves the result null.
                var zoneVM = sourceNodeVM.WrappedNode as Zone;
                var ObsList = targetNodeVM.WrappedNode as ObservableCollection<Connection>;
                if (zoneVM != null && ObsList != null)
                {
                    // The provider gets the zone's Guid plus the target list and returns the new
                    // connection, which goes back to the base class as the link's model object.
                    returnValue = this.Model.AddNewConnection(zoneVM.Guid, ObsList);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// users can add new node when he drag and drop toolbox buttons to designer canvas
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="canvasLeft"></param>
        /// <param name="canvasTop"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        protected override object ModelAddNode(NodeType nodeType, double canvasLeft, double canvasTop, double width, double height)
        {
            // Dispatch is by the model runtime type of the node type definition, and each branch
            // returns whatever the provider creates for that kind.
            if (nodeType.TypeDefinition.ModelRuntimeType == typeof(ItemZone))
            {
                // Add a new item zone
                return this.Model.AddNewItemZone(canvasLeft, canvasTop, width, height);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(ListZone))
            {
                // Add a new table zone
                return this.Model.AddNewListZone(canvasLeft, canvasTop, width, height);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(SmartConnectButton))
            {
                // Add a new SmartConnectButton
                return this.Model.AddNewSmartConnectButton(canvasLeft, canvasTop, width, height);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(Anchor))
            {
                // Get real position for Addition
                double realAdditionX = canvasLeft - nodeType.TypeDefinition.PositionOffsetX;
                // Only anchors subtract the type definition's position offsets from the drop
                // point. For example, a drop at left 100 with PositionOffsetX 10 stores X as 90,
                // while the other kinds use the drop coordinates unchanged.
                double realAdditionY = canvasTop - nodeType.TypeDefinition.PositionOffsetY;

                // Add a new anchor
                return this.Model.AddNewAnchor(realAdditionX, realAdditionY, width, height);
            }
            else
            {
                // Node types not matched above create nothing and return null.
                return null;
            }
        }


        /// <summary>
        /// Deletes a connection link.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="link"></param>
        protected override void ModelDeleteLink(LinkType type, object link)
        {
            // Only Connection links are forwarded to the provider; other link types are ignored
            // here.
            if (type.TypeDefinition.ModelRuntimeType == typeof(Connection))
            {
                Connection conn = link as Connection;
                // Removal is by Guid, so the provider locates the connection within its own
                // configuration.
                this.Model.DeleteConnection(conn.Guid);
            }
        }

        /// <summary>
        /// Delete Zone, Anchor or Button
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="node"></param>
        protected override void ModelDeleteNode(NodeType nodeType, object node)
        {
            // Each branch casts the node to the type its definition names and asks the provider to
            // delete it by Guid; node types matching no branch are ignored.
            if (nodeType.TypeDefinition.ModelRuntimeType == typeof(ItemZone))
            {
                //Delete Item Zone                
                ItemZone itemZone = node as ItemZone;
                this.Model.DeleteItemZone(itemZone.Guid);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(ListZone))
            {
                // Delete List Zone
                ListZone listZone = node as ListZone;
                this.Model.DeleteListZone(listZone.Guid);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(Anchor))
            {
                //Delete Anchor
                Anchor anchor = node as Anchor;
                this.Model.DeleteAnchor(anchor.Guid);
            }
            else if (nodeType.TypeDefinition.ModelRuntimeType == typeof(SmartConnectButton))
            {
                //Delete Button
                SmartConnectButton button = node as SmartConnectButton;
                this.Model.DeleteSmartConnectButton(button.Guid);
            }
        }

        /// <summary>
        /// Toolbox tooltip for recognizing all elements, fetched from the language handler on each
        /// read.
        /// </summary>
        public string RecognizeAllElementsTooltip
        {
            get
            {
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_RecognizeAll");
            }
        }

        /// <summary>
        /// Second tooltip row for the same recognize-all tool.
        /// </summary>
        public string RecognizeAllElementsTooltipSecText
        {
            get
            {
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_RecognizeAll_SecondRow");
            }
        }

        /// <summary>
        /// Maps the base editor's tooltip identifiers to localized configurator strings;
        /// identifiers without a case get an empty string.
        /// </summary>
        public override string GetTranslation(StringName strName, object[] args)
        {
            switch (strName)

            {

                // Each tool maps to two keys, a caption and a separate second-row text.
                case StringName.SelectTooltip:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Select");
                case StringName.SelectTooltip_SecondRow:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Select_Tooltip_SecondRow");
                case StringName.DeleteTooltip:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Delete");
                case StringName.DeleteTooltip_SecondRow:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Delete_Tooltip_SecondRow");
                case StringName.ZoomOutTooltip:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_ZoomOut");
                case StringName.ZoomOutTooltip_SecondRow:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_ZoomOut_Tooltip_SecondRow");
                case StringName.ZoomInTooltip:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_ZoomIn");
                case StringName.ZoomInTooltip_SecondRow:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_ZoomIn_Tooltip_SecondRow");
                case StringName.PanTooltip:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Pan");
                case StringName.PanTooltip_SecondRow:
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_Pan_Tooltip_SecondRow");

                #region Configurator strings

                // Shared by all toolbox element buttons. args[0] names the element kind, and the
                // number of args selects the row: one arg gives the caption and more than one
                // gives the second-row text.
                case StringName.AddNodeTooltip:
                    // elementTooltipSecond is what this case returns, while type only holds the
                    // localized element name used to build the caption.
                    string elementTooltipSecond = string.Empty;
                    string type = string.Empty;
                    // args must hold at least one element, otherwise indexing throws.
                    string name = args[0].ToString();
                    if (name == "ItemZone")
                    {
                        // For example, args {"ItemZone"} sets type to the localized field zone
                        // name, which is then inserted into the AddNode text below. Args
                        // {"ItemZone", x} return the field zone second-row text directly.
                        if (args.Count() == 1)
                        {
                            //Field Zone
                            type = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_FieldZone");
                        }
                        else
                        {
                            elementTooltipSecond = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_FieldZone_Tooltip_SecondRow");
                        }
                    }
                    else if (name == "ListZone")
                    {
                        if (args.Count() == 1)
                        {
                            //Table Zone
                            type = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_TableZone");
                        }
                        else
                        {
                            elementTooltipSecond = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_TableZone_Tooltip_SecondRow");
                        }
                    }
                    else if (name == "Anchor")
                    {
                        if (args.Count() == 1)
                        {
                            //Anchor
                            type = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_Anchor");
                        }
                        else
                        {
                            elementTooltipSecond = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_Anchor_Tooltip_SecondRow");
                        }
                    }

                    else if (name == "Smart Connect Button")
                    {
                        if (args.Count() == 1)
                        {
                            //SmartConnect Button
                            type = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_SmartConnectButton");
                        }
                        else
                        {
                            elementTooltipSecond = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_SmartConnectButton_Tooltip_SecondRow");
                        }

                    }

                    // Only the caption row goes through the AddNode template with the element
                    // name. A name matching no branch leaves both strings empty, so an empty
                    // tooltip is returned.
                    if (!String.IsNullOrEmpty(type) && args.Count() == 1)
                    {
                        elementTooltipSecond = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_Tools_AddNode", type);
                    }
                    return elementTooltipSecond;

                #endregion

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Invoked when the canvas should be updated because a page/screenshot or a different element in the screenshot is selected.
        /// </summary>
        public void UpdateFromModel()
        {
            (this.CurrentGraph as SCGraphVM).UpdateFromModel(this.Configuration);
        }

        /// <summary>
        /// Null when there is no current graph; otherwise it is the screenshot view model the
        /// SCGraphVM holds at that moment.
        /// </summary>
        public ScreenshotVM ScreenshotVM
        {
            get
            {
                ScreenshotVM returnValue = null;
                if (this.CurrentGraph != null)
                {
                    returnValue = (this.CurrentGraph as SCGraphVM).ScreenshotVM;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Invoked when a screenshot should be loaded in the canvas
        /// </summary>
        /// <param name="args"></param>
        public void OnScreenshotChanged(ScreenshotChangedEventArgs args)
        {
            // Swaps the screenshot on the current graph. Any existing ScreenshotVM is removed
            // first, so the old one is gone before RegisterScreenshotVM sets up the new one.
            SCGraphVM graph = this.CurrentGraph as SCGraphVM;

            if (this.ScreenshotVM != null)
            {
                graph.RemoveScreenshotVM();
            }

            graph.RegisterScreenshotVM();
        }

        /// <summary>
        /// Check if a node can be deleted.
        /// If zones or anchor are connected, we need a messagebox!
        /// </summary>
        /// <param name="nodeVM"></param>
        /// <param name="graphVM"></param>
        /// <param name="notificationArgs"></param>
        /// <param name="showDialog"></param>
        /// <returns></returns>
        public override bool CanDeleteNode(NodeVM nodeVM, GraphVM graphVM, out NotificationArgs notificationArgs, ref bool showDialog)
        {
            // The base call below replaces this instance through its out parameter, so every text
            // set afterwards goes onto the object the base method produced.
            notificationArgs = new NotificationArgs();
            int decNumber = 9679;
            // The character built from decNumber prefixes each listed line.
            char newType = Convert.ToChar(decNumber); ;
            // Collects one line per affected field or zone; each line is a tab, the prefix
            // character, a space and a name.
            StringBuilder bullets = new StringBuilder();

            // The graph must be an SCGraphVM, because its configuration supplies the header and
            // the connection lookups.
            SCGraphVM g = graphVM as SCGraphVM;
            SmartConnectHeader header = g.Configuration.Header;

            string elementFriendlyName = string.Empty;
            // Its result is returned unchanged. This override only adds notification content and
            // may set showDialog to true; it never sets it back to false.
            bool baseResult = base.CanDeleteNode(nodeVM, graphVM, out notificationArgs, ref showDialog);

            #region SmartButton
            // A button only warns when it is the sole trigger, which means the configuration is
            // button-only and there is either no hotkey or its key is Key.None.
            if (nodeVM is SmartButtonVM)
            {
                // If the SmartConnect button is the only way to start this configuration...
                if (header.SmartConnectType == SmartConnectType.SmartConnectButtonOnly && (header.Hotkey == null || header.Hotkey.Key == Key.None))
                {
                    // ...then we need the message
                    showDialog = true;
                    notificationArgs.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_MI");
                    // SecondaryText is appended to, so any text the base call placed there is
                    // kept.
                    notificationArgs.SecondaryText +=  App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_SI");
                }
            }
            #endregion

            #region Zones
            else if (nodeVM is ZoneVM)
            {
                ZoneVM zoneVM = nodeVM as ZoneVM;
  
                // Stays Guid.Empty for a ZoneVM that is neither an item zone nor a list zone.
                Guid zoneGuid = Guid.Empty;
                RecognitionField connectionTargetField = null;

                if (zoneVM is ItemZoneVM)
                {
                    ItemZoneVM item = zoneVM as ItemZoneVM;
                    elementFriendlyName = item.ItemZone.DefinitionCasted.Name;
                    zoneGuid = item.ItemZone.Guid;
                }
                else if (zoneVM is ListZoneVM)
                {
                    ListZoneVM list = zoneVM as ListZoneVM;
                    elementFriendlyName = list.ListZone.DefinitionCasted.Name;
                    zoneGuid = list.ListZone.Guid;
                }
                

                // If zone has connections, add a warning that the deletion of the zone causes deletion of connection to exisiting fields
                if (zoneVM.ConnectionState == ConnectionState.Connected)
                { 
                    // ...then we need the message box..
                    showDialog = true;
                    // ...with all connected fields
                    IEnumerable<Connection> connections = g.Configuration.GetAllConnectionsForZone(zoneGuid);
                    // Each connection of the zone is resolved to its target field. A connection
                    // whose field cannot be found adds no line.
                    foreach (Connection connection in connections)
                    {
                        // If connections exist, they need to connect SOME field. Otherwise we would have a serious error!
                        connectionTargetField = g.Configuration.GetTargetFieldOfConnection(connection);
                        if (connectionTargetField != null)
                        {
                            // Adds one bullet point line for each connected field
                            bullets.AppendLine("\t" + newType + " " + connectionTargetField.DlgLabel);
                        }
                    }
                    // A newline separates this text from earlier secondary text, and the template
                    // receives the zone name followed by the collected lines.
                    notificationArgs.SecondaryText += "\n" + App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteZone_SI", elementFriendlyName, bullets.ToString());
                    notificationArgs.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteZone_MI");
                }
            }
            #endregion

            #region Anchor
            else if (nodeVM is SmartAnchorVM)
            {
                SmartAnchorVM anchorVM = nodeVM as SmartAnchorVM;
                string anchorFriendlyName = anchorVM.SmartAnchor.DefinitionCasted.Name;
                // Zones tied to this anchor; if there are none, the anchor requests no dialog.
                List<ZoneVM> zones = g.GetZonesOfAnchor(anchorVM);
                if (zones.Count > 0)
                {
                    // ...then we need the message box.. 
                    showDialog = true;
                    // ...and one bullet point for each zone that has a connection to the "highlighter".
                    foreach (ZoneVM zone in zones)
                    {
                        // Each zone's display name comes from its item or list zone definition.
                        if (zone is ItemZoneVM)
                        {
                            elementFriendlyName = (zone as ItemZoneVM).ItemZone.DefinitionCasted.Name;
                        }
                        else if (zone is ListZoneVM)
                        {
                            elementFriendlyName = (zone as ListZoneVM).ListZone.DefinitionCasted.Name;
                        }
                        // Adds the zone name with a bullet point
                        bullets.AppendLine("\t" + newType + " " + elementFriendlyName);                        
                    }
                    // For example, deleting an anchor linked to two zones appends a newline and
                    // the DeleteAnchor template, filled with the anchor name and two prefixed
                    // lines.
                    notificationArgs.SecondaryText += "\n" + App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteAnchor_SI", anchorFriendlyName, bullets.ToString());
                    notificationArgs.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("SmartConnectEditor_PopupMessages_DeleteAnchor_MI");
                }
            }
            #endregion 
            // Title and button captions are filled whenever a dialog is due, including when the
            // caller or the base method already set showDialog.
            if (showDialog)
            {
                notificationArgs.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleQuestion");
                notificationArgs.OkButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnOK");
                notificationArgs.YesButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnYes");
                notificationArgs.NoButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnNo");
                notificationArgs.CancelButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnCancel");
            }
            return baseResult;
        }


        /// <summary>
        /// Check if a link can be deleted.
        /// We need this solely for the notification message.
        /// </summary>
        /// <param name="linkVM"></param>
        /// <param name="graphVM"></param>
        /// <param name="notificationArgs"></param>
        /// <param name="showDialog"></param>
        /// <returns></returns>
        public override bool CanDeleteLink(LinkVM linkVM, GraphVM graphVM, out NotificationArgs notificationArgs, ref bool showDialog)
        {
            // As in CanDeleteNode, the base call below replaces this object through its out
            // parameter.
            notificationArgs = new NotificationArgs();
            int decNumber = 9679;
            char newType = Convert.ToChar(decNumber); ;
            StringBuilder bullets = new StringBuilder();

            SCGraphVM g = graphVM as SCGraphVM;
            SmartConnectHeader header = g.Configuration.Header;
            string elementFriendlyName = string.Empty;

            bool baseResult = base.CanDeleteLink(linkVM, graphVM, out notificationArgs, ref showDialog);

            // Always show a dialog
            showDialog = true;

            // We only have to add messages
            if (linkVM is SmartConnectionVM)
            {
                // If it is a connection between zone and field, we have to ask if the user really wants to delete the connection
                string elementName = string.Empty;
                SmartConnectionVM conn = linkVM as SmartConnectionVM;
                // The link's source is taken to be a ZoneVM wrapping a Zone, and the Zone's
                // definition Guid leads to its display name.
                ZoneVM zone = linkVM.Source as ZoneVM;
                Zone z = zone.WrappedNode as Zone;

                ElementDef zoneDefinition = g.Configuration.FindElementDef(z.DefGuid);
                // A missing definition leaves the zone name empty but still lets the dialog be
                // built.
                if (zoneDefinition != null)
                {
                    elementName = zoneDefinition.Name;
                }

                string connectionFieldName = string.Empty;
                Connection cNode = conn.WrappedLink as Connection;
                // The connection's target field supplies the second name, which stays empty if no
                // field is found.
                RecognitionField connectionField = g.Configuration.GetTargetFieldOfConnection(cNode);
                if (connectionField != null)
                {
                    connectionFieldName = connectionField.DlgLabel;
                }

                notificationArgs.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToDeleteConnection_MI");
                // Unlike CanDeleteNode, SecondaryText is overwritten here rather than appended,
                // and the template receives the zone name and then the field label.
                notificationArgs.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToDeleteConnection_SI", elementName, connectionFieldName);
            }
            // else => Do nothing, just remove link

            notificationArgs.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleQuestion");
            // Title and buttons are set for every link type, because showDialog is forced to true
            // above.
            notificationArgs.OkButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnOK");
            notificationArgs.YesButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnYes");
            notificationArgs.NoButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnNo");
            notificationArgs.CancelButtonText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnCancel");

            // The base decision is passed through untouched; this override only shapes the
            // confirmation.
            return baseResult;
        }

        /// <summary>
        /// Stores the caller's dictionary instance itself, so later changes the caller makes to it
        /// affect CanAddNodeOfType. Passing null restores the base behaviour for all node types.
        /// </summary>
        public void ConfigureElementToolButtonAvailability(Dictionary<NodeType, bool> elementToolButtonAvailability)
        {
            this.elementToolButtonAvailability = elementToolButtonAvailability;
        }


        public override bool CanAddNodeOfType(NodeType nodeType, GraphVM graphVM, ref List<string> messages)
        {
            // A listed node type uses its stored flag and skips the base check, leaving messages
            // untouched. Unlisted types, or a missing dictionary, defer to the base class.
            if (this.elementToolButtonAvailability != null && this.elementToolButtonAvailability.ContainsKey(nodeType))
            {
                return this.elementToolButtonAvailability[nodeType];
            }

            return base.CanAddNodeOfType(nodeType, graphVM, ref messages);
        }
    }
}
