/*
 * The tool bar of a graphical editor reads all tool state from the editor's model view model and
 * falls back to fixed defaults (Select, no element type, no auto fit, no animation) while there is
 * no editor or no ModelVM. UpdateButtons builds one element tool button per ElementToolButtonVM
 * into the template's panel and binds its checked and enabled state to that view model. It also
 * points every ToolButton found under this control back at this tool bar. UpdateButtons runs on
 * template apply, on Loaded and on setting Editor, and builtFor keeps repeated calls from
 * rebuilding for the same view model.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// The tool bar of a GraphicalEditor (its ToolBarPART). Its content holds the function tool
    /// buttons; the element tool buttons (one per node or link tool of the editor's EditorToolsVM)
    /// are built into the panel ElementToolButtonsPART. The tool state is read from that
    /// EditorToolsVM.
    /// </summary>
    [TemplatePart(Name = "ElementToolButtonsPART", Type = typeof(Panel))]
    public class EditorTools : ContentControl
    {
        private GraphicalEditor editor;
        private Panel elementToolButtonsPart;
        /// <summary>
        /// The EditorToolsVM the element buttons were last built for; a rebuild happens only when
        /// Tools is a different instance.
        /// </summary>
        private EditorToolsVM builtFor;

        public EditorTools()
        {
            DefaultStyleKey = typeof(EditorTools);
            // The panel, the editor and the loaded content can become ready in any order, so each
            // of these events calls UpdateButtons and the last one completes the setup.
            Loaded += (sender, e) => UpdateButtons();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            elementToolButtonsPart = GetTemplateChild("ElementToolButtonsPART") as Panel;
            // A new template brings an empty panel, so builtFor is cleared to force a rebuild into
            // it even when Tools has not changed.
            builtFor = null;
            UpdateButtons();
        }

        public GraphicalEditor Editor
        {
            get { return editor; }
            set
            {
                editor = value;
                UpdateButtons();
            }
        }

        private EditorToolsVM Tools
        {
            get
            {
                // Null here makes every tool state property below return its default instead of
                // throwing.
                if (editor == null || editor.ModelVM == null)
                {
                    return null;
                }
                return editor.ModelVM.Tools;
            }
        }

        public ToolType CurrentToolType
        {
            get { return Tools != null ? Tools.CurrentToolType : ToolType.Select; }
        }

        public ElementType CurrentElementType
        {
            get { return Tools != null ? Tools.CurrentElementType : null; }
        }

        public AutoPageFitMode AutoFitMode
        {
            get { return Tools != null ? Tools.AutoFitMode : AutoPageFitMode.None; }
        }

        public bool AnimateZooming
        {
            get { return Tools != null && Tools.AnimateZooming; }
        }

        public ToolButton ZoomInToolButton
        {
            get { return FindToolButton(typeof(ZoomInToolButton)); }
        }

        public ToolButton ZoomOutToolButton
        {
            get { return FindToolButton(typeof(ZoomOutToolButton)); }
        }

        /// <summary>
        /// The element tool button of the current element tool, or null when no element tool is
        /// current.
        /// </summary>
        public ElementToolButton CurrentElementToolButton
        {
            get
            {
                EditorToolsVM tools = Tools;
                // Only the AddNode and AddLink tools have a current element tool; any other tool
                // type returns null without searching the buttons.
                if (tools == null || (tools.CurrentToolType != ToolType.AddNode && tools.CurrentToolType != ToolType.AddLink))
                {
                    return null;
                }
                foreach (ToolButton button in GetToolButtons())
                {
                    ElementToolButton elementToolButton = button as ElementToolButton;
                    // Buttons are matched by key, and the first match in search order wins if two
                    // buttons share a key.
                    if (elementToolButton != null && elementToolButton.ElementTypeKey == tools.CurrentElementToolTypeKey)
                    {
                        return elementToolButton;
                    }
                }
                return null;
            }
        }

        public NodeToolButton CurrentNodeToolButton
        {
            get { return CurrentElementToolButton as NodeToolButton; }
        }

        /// <summary>
        /// Builds the element tool buttons once for the current EditorToolsVM and tells every tool
        /// button of this tool bar that it belongs here.
        /// </summary>
        public void UpdateButtons()
        {
            EditorToolsVM tools = Tools;
            // Example: a second call with the same view model skips the rebuild but still runs the
            // loop below that reassigns EditorTools.
            if (tools != null && elementToolButtonsPart != null && builtFor != tools)
            {
                builtFor = tools;
                elementToolButtonsPart.Children.Clear();
                foreach (ElementToolButtonVM vm in tools.ElementToolButtonsVM)
                {
                    ElementToolButton button;
                    if (vm is NodeToolButtonVM)
                    {
                        // Only a NodeToolButtonVM carries a creation mode; every other view model
                        // becomes a link button.
                        button = new NodeToolButton(vm.ElementTypeKey, (vm as NodeToolButtonVM).NodeCreationMode);
                    }
                    else
                    {
                        button = new LinkToolButton(vm.ElementTypeKey);
                    }
                    button.DataContext = vm;
                    // Two-way, so that checking a button writes IsChecked back into its view
                    // model; IsEnabled flows only from the view model to the button.
                    button.SetBinding(ToggleButtonIsCheckedProperty, new Binding("IsChecked") { Mode = BindingMode.TwoWay });
                    button.SetBinding(IsEnabledProperty, new Binding("IsEnabled"));
                    elementToolButtonsPart.Children.Add(button);
                }
            }
            // This loop runs even when nothing was rebuilt or Tools is null, so the function tool
            // buttons in the content also get this tool bar.
            foreach (ToolButton button in GetToolButtons())
            {
                button.EditorTools = this;
            }
        }

        private static readonly DependencyProperty ToggleButtonIsCheckedProperty =
            System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty;

        private List<ToolButton> GetToolButtons()
        {
            List<FrameworkElement> children = new List<FrameworkElement>();
            // The cast below relies on GetChildsOfType returning only elements of the requested
            // ToolButton type.
            ObjectUtilities.GetChildsOfType(this, children, typeof(ToolButton));
            List<ToolButton> result = new List<ToolButton>();
            foreach (FrameworkElement child in children)
            {
                result.Add((ToolButton)child);
            }
            return result;
        }

        private ToolButton FindToolButton(System.Type buttonType)
        {
            foreach (ToolButton button in GetToolButtons())
            {
                // IsInstanceOfType also matches subclasses of buttonType; the first such button is
                // returned, and null if there is none.
                if (buttonType.IsInstanceOfType(button))
                {
                    return button;
                }
            }
            return null;
        }
    }
}
