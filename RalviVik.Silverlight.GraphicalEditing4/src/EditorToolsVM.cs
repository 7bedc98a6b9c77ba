/*
 * Turns an editor tools definition into tool button view-models and tracks which tool, element
 * type and zoom-fit mode is current. The constructor builds the buttons from the model type's
 * definition and then registers with the default messenger. After that, tool changes arrive as
 * SetCurrentToolEventArgs messages and are handled by OnSetCurrentTool, which ignores messages
 * meant for other instances. CurrentToolType, CurrentElementToolTypeKey and the current element
 * type are kept in step: leaving an add tool clears both the key and the type. Fit commands push
 * viewport info to the current graph, and setting AutoFitMode to None tells the model to keep its
 * current canvas scale rates.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;


namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// The view-model of the whole EditorTools object.
    /// </summary>
    public class EditorToolsVM : VM
    {
        #region Attributes

        // View-model propeties:
        private ModelVM modelVM;
        /// <summary>
        /// Only changed through CurrentToolType, so that the rule clearing the element key and type
        /// on leaving an add tool always runs.
        /// </summary>
        private ToolType currentToolType;
        private EditorToolsDefinition definition;
        /// <summary>
        /// Set only when an add-node or add-link message names a known element type, and nulled
        /// when the tool changes to a non-add type; the initial definition never sets it, so it
        /// stays null after an initial add tool until a message arrives.
        /// </summary>
        private ElementType currentElementType;
        /// <summary>
        /// Null until first assigned; the CurrentToolType setter sets it to empty whenever the tool
        /// type changes to anything other than AddNode or AddLink.
        /// </summary>
        private string currentElementToolTypeKey;
        /// <summary>
        /// Set to None by the zoom-in and zoom-out tools, and to a fit mode by the two fit
        /// commands.
        /// </summary>
        private AutoPageFitMode autoFitMode;
        private bool animateZooming;

        // Convenience properties to access the different kinds of ToolButtonVMs in this EditorTools:
        private SelectToolButtonVM selectToolButtonVM;
        private PanToolButtonVM panToolButtonVM;
        private ZoomInToolButtonVM zoomInToolButtonVM;
        private ZoomOutToolButtonVM zoomOutToolButtonVM;
        private ZoomToFitPageToolButtonVM zoomToFitPageToolButtonVM;
        private ZoomToFitWidthToolButtonVM zoomToFitWidthToolButtonVM;
        private DeleteToolButtonVM deleteToolButtonVM;
        /// <summary>
        /// Holds the node and link buttons in definition order; FindElementToolButtonVM searches
        /// this list.
        /// </summary>
        private List<ElementToolButtonVM> elementToolButtonsVM;
        /// <summary>
        /// Every non-element button is added here as well as to the typed field and to the buttons
        /// collection.
        /// </summary>
        private List<FunctionToolButtonVM> functionToolButtonsVM;

        // All tool buttons:
        private ObservableCollection<ToolButtonVM> buttons;

        #endregion


        #region Constructor / Destructor

        /// <summary>
        /// The collections must exist before BuildFromDefinition fills them, and the messenger
        /// registration comes last, so no tool message is handled while the buttons are still being
        /// built.
        /// </summary>
        public EditorToolsVM(ModelVM modelVM)
        {
            // Assigned before building, because each button view-model is handed this instance
            // while it is constructed.
            this.modelVM = modelVM;
            elementToolButtonsVM = new List<ElementToolButtonVM>();
            functionToolButtonsVM = new List<FunctionToolButtonVM>();
            
            buttons = new ObservableCollection<ToolButtonVM>();

            // Reads the definition through the model, its type and that type's definition, so
            // every link in that chain must be non-null here.
            BuildFromDefinition(modelVM.Model.Type.TypeDefinition.EditorToolsDef);
            AttachEventHandlers();
        }

        /// <summary>
        /// Unregistering happens only here, so the registration stays in place until the garbage
        /// collector finalizes this instance.
        /// </summary>
        ~EditorToolsVM()
        {
            DetachEventHandlers();
        }

        protected virtual void AttachEventHandlers()
        {
            // Every SetCurrentToolEventArgs sent through Messenger.Default reaches this handler,
            // whichever editor it is meant for; the handler does the filtering.
            Messenger.Default.Register<SetCurrentToolEventArgs>
                (this, OnSetCurrentTool);
        }

        protected virtual void DetachEventHandlers()
        {
            Messenger.Default.Unregister<SetCurrentToolEventArgs>
                (this, OnSetCurrentTool);
        }

        #endregion


        /// <summary>
        /// Builds this tools view-model from the given EditorToolsDefinition. 
        /// It creates the right ToolButtonVM for each ToolDefinition and adorn it with more specific attributes.
        /// </summary>
        private void BuildFromDefinition(EditorToolsDefinition definition)
        {
            this.definition = definition;
            
            // Go through the tool definitions and create the right ToolButtonVM for each of them:
            foreach (ToolDefinition def in definition.ToolDefs)
            {
                // Each function tool case stores its button in a typed field, adds it to both
                // lists and checks it if it matches InitialToolType. If two definitions share a
                // type, the field keeps the later button, but both buttons stay in the lists. Tool
                // types without a case, such as None, create no button.
                switch (def.ToolType)
                {
                    case ToolType.Select:
                        selectToolButtonVM = new SelectToolButtonVM(this, def);
                        functionToolButtonsVM.Add(selectToolButtonVM);
                        buttons.Add(selectToolButtonVM);
                        selectToolButtonVM.IsChecked = definition.InitialToolType == ToolType.Select;
                        break;

                    case ToolType.Pan:
                        panToolButtonVM = new PanToolButtonVM(this, def);
                        functionToolButtonsVM.Add(panToolButtonVM);
                        buttons.Add(panToolButtonVM);
                        panToolButtonVM.IsChecked = definition.InitialToolType == ToolType.Pan;
                        break;

                    case ToolType.ZoomIn:
                        zoomInToolButtonVM = new ZoomInToolButtonVM(this, def);
                        functionToolButtonsVM.Add(zoomInToolButtonVM);
                        buttons.Add(zoomInToolButtonVM);
                        zoomInToolButtonVM.IsChecked = definition.InitialToolType == ToolType.ZoomIn;
                        break;

                    case ToolType.ZoomOut:
                        zoomOutToolButtonVM = new ZoomOutToolButtonVM(this, def);
                        functionToolButtonsVM.Add(zoomOutToolButtonVM);
                        buttons.Add(zoomOutToolButtonVM);
                        zoomOutToolButtonVM.IsChecked = definition.InitialToolType == ToolType.ZoomOut;
                        break;

                    case ToolType.ZoomToFitPage:
                        zoomToFitPageToolButtonVM = new ZoomToFitPageToolButtonVM(this, def);
                        functionToolButtonsVM.Add(zoomToFitPageToolButtonVM);
                        buttons.Add(zoomToFitPageToolButtonVM);
                        zoomToFitPageToolButtonVM.IsChecked = definition.InitialToolType == ToolType.ZoomToFitPage;
                        break;

                    case ToolType.ZoomToFitWidth:
                        zoomToFitWidthToolButtonVM = new ZoomToFitWidthToolButtonVM(this, def);
                        functionToolButtonsVM.Add(zoomToFitWidthToolButtonVM);
                        buttons.Add(zoomToFitWidthToolButtonVM);
                        zoomToFitWidthToolButtonVM.IsChecked = definition.InitialToolType == ToolType.ZoomToFitWidth;
                        break;

                    case ToolType.Delete:
                        deleteToolButtonVM = new DeleteToolButtonVM(this, def);
                        functionToolButtonsVM.Add(deleteToolButtonVM);
                        buttons.Add(deleteToolButtonVM);
                        deleteToolButtonVM.IsChecked = definition.InitialToolType == ToolType.Delete;
                        break;

                    case ToolType.AddNode:
                        // The definition must be a NodeToolDefinition; otherwise nodeDef is null
                        // and reading its ElementTypeKey below fails.
                        var nodeDef = def as NodeToolDefinition;
                        var nodeToolButtonVM = new NodeToolButtonVM(this, nodeDef);
                        buttons.Add(nodeToolButtonVM);
                        elementToolButtonsVM.Add(nodeToolButtonVM);
                        // Only the add-node button whose key equals the default key is checked.
                        // For example, with node definitions keyed A and B, an initial AddNode
                        // tool and default key B, only the B button starts checked.
                        nodeToolButtonVM.IsChecked = definition.InitialToolType == ToolType.AddNode
                                                     && definition.DefaultElementToolTypeKey ==
                                                     nodeDef.ElementTypeKey;
                        break;

                    case ToolType.AddLink:
                        // As with nodes, the definition must be a LinkToolDefinition for
                        // linkDef.ElementTypeKey to be readable.
                        var linkDef = def as LinkToolDefinition;
                        var linkToolButtonVM = new LinkToolButtonVM(this, linkDef);
                        buttons.Add(linkToolButtonVM);
                        elementToolButtonsVM.Add(linkToolButtonVM);
                        linkToolButtonVM.IsChecked = definition.InitialToolType == ToolType.AddLink
                                                     && definition.DefaultElementToolTypeKey ==
                                                     linkDef.ElementTypeKey;
                        break;
                }
            }

            // Assigned through the property so that the change is announced and, for a non-add
            // initial tool, the element key is set to empty.
            CurrentToolType = definition.InitialToolType;
            // The default key is applied for an initial AddNode or AddLink tool.
            if((CurrentToolType == ToolType.AddNode || CurrentToolType == ToolType.AddLink) && !string.IsNullOrEmpty(definition.DefaultElementToolTypeKey))
            {
                // Set after the tool type, which for an add tool leaves the key alone; the element
                // type itself is not resolved here.
                CurrentElementToolTypeKey = definition.DefaultElementToolTypeKey;
            }
        }


        /// <summary>
        /// This is the handler that gets called by the Messenger when something wants this 
        /// EditorToolsVM to change he current tool.
        /// </summary>
        public void OnSetCurrentTool(SetCurrentToolEventArgs e)
        {
            // The messenger delivers to every registered instance, so only messages that name this
            // instance are acted on.
            if (e.EditorToolsVM == this)
            {
                switch (e.ToolType)
                {
                    case ToolType.Select:
                        CurrentToolType = ToolType.Select;
                        break;

                    case ToolType.Pan:
                        CurrentToolType = ToolType.Pan;
                        break;

                    case ToolType.ZoomIn:
                        CurrentToolType = ToolType.ZoomIn;
                        // Manual zooming ends auto-fit; the AutoFitMode setter then has the model
                        // keep the current scale rates. If the mode is already None, nothing
                        // happens.
                        AutoFitMode = AutoPageFitMode.None;
                        break;

                    case ToolType.ZoomOut:
                        CurrentToolType = ToolType.ZoomOut;
                        AutoFitMode = AutoPageFitMode.None;
                        break;

                    case ToolType.ZoomToFitPage:
                        // A fit command does not stay active as a tool: an active zoom tool falls
                        // back to Select, and any other tool, such as Pan, is kept.
                        if(CurrentToolType == ToolType.ZoomIn || CurrentToolType == ToolType.ZoomOut)
                        {
                            CurrentToolType = ToolType.Select;
                        }
                        // The viewport is stored and the fit mode set before the canvas size
                        // change is raised, so the graph already holds both when it raises that
                        // notification. With no current graph, only the tool, animation flag and
                        // fit mode change.
                        if(ModelVM.CurrentGraph != null)
                            ModelVM.CurrentGraph.ViewPortInfo = e.ViewPortInfo;
                        AnimateZooming = e.AnimateZooming;
                        // If the mode is already FitToPage, this assignment does nothing, but the
                        // canvas size notification below still fires, so repeating the command
                        // still triggers a refresh.
                        AutoFitMode = AutoPageFitMode.FitToPage;
                        if(ModelVM.CurrentGraph != null)
                            ModelVM.CurrentGraph.RaiseCanvasSizePropertiesChanged();
                        break;

                    case ToolType.ZoomToFitWidth:
                        if(CurrentToolType == ToolType.ZoomIn || CurrentToolType == ToolType.ZoomOut)
                        {
                            CurrentToolType = ToolType.Select;
                        }
                        if(ModelVM.CurrentGraph != null)
                            ModelVM.CurrentGraph.ViewPortInfo = e.ViewPortInfo;
                        AnimateZooming = e.AnimateZooming;
                        // Same sequence as the fit-to-page case, ending in FitToWidth mode.
                        AutoFitMode = AutoPageFitMode.FitToWidth;
                        if(ModelVM.CurrentGraph != null)
                            ModelVM.CurrentGraph.RaiseCanvasSizePropertiesChanged();
                        break;

                    case ToolType.Delete:
                        CurrentToolType = ToolType.Delete;
                        break;

                    case ToolType.AddNode:
                        // With no current graph the message is ignored and the current tool is
                        // kept.
                        if(ModelVM.CurrentGraph != null)
                        {
                            // The key is looked up in the current graph's type, not in the model
                            // type that the element buttons use for their own keys.
                            var elementType = ModelVM.CurrentGraph.Graph.Type.GetElementType(e.ElementTypeKey);
                            // An unknown key is ignored. Choosing the same element type again is a
                            // no-op, so the tool type is not switched even if it was something
                            // else.
                            if(elementType != null && elementType != currentElementType)
                            {
                                CurrentElementToolTypeKey = e.ElementTypeKey;
                                CurrentToolType = ToolType.AddNode;
                                currentElementType = elementType;
                            }
                        }
                        break;

                    case ToolType.AddLink:
                        if(ModelVM.CurrentGraph != null)
                        {
                            // Same lookup and conditions as the AddNode case, but for link
                            // elements.
                            var elementType = ModelVM.CurrentGraph.Graph.Type.GetElementType(e.ElementTypeKey);
                            if(elementType != null && elementType != currentElementType)
                            {
                                CurrentElementToolTypeKey = e.ElementTypeKey;
                                CurrentToolType = ToolType.AddLink;
                                currentElementType = elementType;
                            }
                        }
                        break;

                    // The explicit clear also covers the case where the tool is already None, when
                    // the CurrentToolType setter would return without clearing.
                    case ToolType.None:
                        CurrentToolType = ToolType.None;
                        CurrentElementToolTypeKey = string.Empty;
                        break;
                }
            }
        }


        /// <summary>
        /// Finds the ElementToolButtonVM fitting the given key associated with an ElementType.
        /// </summary>
        internal ElementToolButtonVM FindElementToolButtonVM(string elementTypeKey)
        {
            // Linear search that returns the first button with an equal key, or null if no button
            // has that key or the list is empty.
            ElementToolButtonVM result = null;
            foreach (ElementToolButtonVM vm in ElementToolButtonsVM)
            {
                if (vm.ElementTypeKey == elementTypeKey)
                {
                    result = vm;
                    break;
                }
            }
            return result;
        }


        #region Enable-disable all buttons

        /// <summary>
        /// Disables all tool buttons in this EditorToolsVM.
        /// </summary>
        public void DisableAllToolButtons()
        {
            // Changes only IsEnabled; the checked state and the current tool stay as they are.
            foreach (ToolButtonVM vm in Buttons)
            {
                vm.IsEnabled = false;
            }
        }


        /// <summary>
        /// Enables all tool buttons in this EditorToolsVM.
        /// </summary>
        public void EnableAllToolButtons()
        {
            foreach (ToolButtonVM vm in Buttons)
            {
                vm.IsEnabled = true;
            }
        }

        #endregion


        #region Properties

        public ModelVM ModelVM
        {
            get { return modelVM; }
        }

        /// <summary>
        /// Null unless an add tool was chosen by message with a known element type.
        /// </summary>
        public ElementType CurrentElementType
        {
            get { return currentElementType; }
        }

        /// <summary>
        /// This attribute stores the key of the 'ElementType' that the ElementToolButtons should create.
        /// In combination with that it is used to figure out which specific 'ElementToolButtonVM'
        /// to activate when this kind of tool gets activated.
        /// </summary>
        public string CurrentElementToolTypeKey
        {
            get { return currentElementToolTypeKey; }
            set
            {
                // The equality guard suppresses redundant change notifications, including
                // empty-to-empty resets from the tool type setter.
                if (currentElementToolTypeKey != value)
                {
                    currentElementToolTypeKey = value;
                    RaisePropertyChanged("CurrentElementToolTypeKey");
                }
            }
        }

        public ToolType CurrentToolType
        {
            get { return currentToolType; }
            set
            {
                // Assigning the current value does nothing, so the key and element type are not
                // cleared again.
                if (value != currentToolType)
                {
                    currentToolType = value;
                    // Leaving the add tools clears the key and element type before CurrentToolType
                    // is announced, so listeners never see a non-add tool paired with a stale key.
                    if (value != ToolType.AddNode && value != ToolType.AddLink)
                    {
                        CurrentElementToolTypeKey = string.Empty;
                        currentElementType = null;
                    }
                    RaisePropertyChanged("CurrentToolType");
                }
            }
        }

        public AutoPageFitMode AutoFitMode
        {
            get { return autoFitMode; }
            set
            {
                // Assigning the current mode does nothing, so the scale rates are not saved again.
                if (value != autoFitMode)
                {
                    autoFitMode = value;
                    // If this mode is set to 'none' by user action set the current scale rates permanent.
                    if (value == AutoPageFitMode.None)
                    {
                        // Called before the change notification, so listeners to AutoFitMode see
                        // the saved scale rates.
                        ModelVM.SetAllCanvasScaleRatesToCurrent();
                    }
                    RaisePropertyChanged("AutoFitMode");
                }
            }
        }

        public bool AnimateZooming
        {
            get { return animateZooming; }
            set
            {
                // Only a real change raises a notification; the fit commands copy the flag from
                // each message.
                if (value != animateZooming)
                {
                    animateZooming = value;
                    RaisePropertyChanged("AnimateZooming");
                }
            }
        }


        // ================================================================================================
        // Convenience properties to access the different kinds of ToolButtonVMs in this EditorTools.
        // ================================================================================================

        #region Convenience properties on the tool button view-models

        public SelectToolButtonVM SelectToolButtonVM
        {
            get { return selectToolButtonVM; }
        }

        public PanToolButtonVM PanToolButtonVM
        {
            get { return panToolButtonVM; }
        }

        public ZoomInToolButtonVM ZoomInToolButtonVM
        {
            get { return zoomInToolButtonVM; }
        }

        public ZoomOutToolButtonVM ZoomOutToolButtonVM
        {
            get { return zoomOutToolButtonVM; }
        }

        public ZoomToFitPageToolButtonVM ZoomToFitPageToolButtonVM
        {
            get { return zoomToFitPageToolButtonVM; }
        }

        public ZoomToFitWidthToolButtonVM ZoomToFitWidthToolButtonVM
        {
            get { return zoomToFitWidthToolButtonVM; }
        }

        public DeleteToolButtonVM DeleteToolButtonVM
        {
            get { return deleteToolButtonVM; }
        }

        public List<ElementToolButtonVM> ElementToolButtonsVM
        {
            get { return elementToolButtonsVM; }
        }

        public List<FunctionToolButtonVM> FunctionToolButtonsVM
        {
            get { return functionToolButtonsVM; }
        }

        #endregion

        #endregion


        #region Public fields

        /// <summary>
        /// Holds every button created from the definition, in definition order, with node and link
        /// buttons alongside the function tools.
        /// </summary>
        public ObservableCollection<ToolButtonVM> Buttons
        {
            get { return buttons; }
        }

        #endregion
    }
}
