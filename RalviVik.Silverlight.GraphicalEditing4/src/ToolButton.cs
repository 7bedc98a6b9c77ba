/*
 * Radio-button tool buttons for the graph editor that select the current editing tool when
 * clicked. All subclasses share one Click handler. It checks the sender's concrete type and sends
 * a SetCurrentToolEventArgs through the MVVM Light default messenger, carrying the editor's tools
 * view model and the chosen tool type. The zoom-to-fit buttons first send the editor's current
 * viewport and then pass the same viewport with the tool. EditorTools must be set before any
 * click, since the handler reaches the model through it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public abstract class ToolButton : RadioButton
    {
        // --------------------------------------- fields ----------------------------
        private EditorTools editorTools;

        /// <summary>
        /// The Click handler is hooked both on Loaded and in OnApplyTemplate, and removed on
        /// Unloaded.
        /// </summary>
        public ToolButton()
            : base()
        {
            DefaultStyleKey = typeof(ToolButton);
            Loaded += ToolButton_Loaded;
            Unloaded += ToolButton_Unloaded;
        }

        private void ToolButton_Loaded(object sender, RoutedEventArgs e)
        {
            AttachEventHandlers();
        }

        // ------------------------------------------ event handlers ------------------------
        private void ToolButton_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            AttachEventHandlers();
        }

        public EditorTools EditorTools
        {
            get { return editorTools; }
            set { editorTools = value; }
        }

        /// <summary>
        /// Removing before adding makes this call repeatable, so Loaded and OnApplyTemplate can
        /// both run it without the handler firing twice per click.
        /// </summary>
        private void AttachEventHandlers()
        {
            Click -= ToolButton_Click;
            Click += ToolButton_Click;
        }

        /// <summary>
        /// Virtual so subclasses can unhook extra handlers. Besides Click, it also removes the
        /// Unloaded handler.
        /// </summary>
        protected virtual void DetachEventHandlers()
        {
            Unloaded -= ToolButton_Unloaded;
            Click -= ToolButton_Click;
        }

        protected void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            GotoState(true);
        }

        /// <summary>
        /// Only the Disabled state is entered here; an enabled button gets no state change from
        /// this method.
        /// </summary>
        protected void GotoState(bool useTransitions)
        {
            if (!IsEnabled)
                VisualStateManager.GoToState(this, "Disabled", useTransitions);
        }

        /// <summary>
        /// Requires EditorTools with an Editor whose ModelVM is set, or the first line throws. The
        /// branches are tested in order and the first matching type wins. A sender matching none of
        /// them sends no message.
        /// </summary>
        private void ToolButton_Click(object sender, RoutedEventArgs e)
        {
            ModelVM model = this.EditorTools.Editor.ModelVM;
            EditorToolsVM tools = model.Tools;

            if (sender is ElementToolButton)
            {
                ElementToolButton elementToolButton = sender as ElementToolButton;

                // Element buttons default to the add-node tool and switch to add-link only when
                // IsLinkToolButton is true. ElementTypeKey is passed along unchanged in the
                // message.
                ToolType toolType = ToolType.AddNode;
                if (elementToolButton.IsLinkToolButton)
                    toolType = ToolType.AddLink;

                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, toolType, elementToolButton.ElementTypeKey));
            }
            else if (sender is SelectToolButton)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.Select));
            }
            else if (sender is ZoomInToolButton)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.ZoomIn));
            }
            else if (sender is ZoomOutToolButton)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.ZoomOut));
            }
            else if (sender is ZoomToFitPageToolButton)
            {
                // Held as ZoomToolButton to reach ZoomToolDefinition.AnimateZooming.
                ZoomToolButton zoomToolButton = sender as ZoomToFitPageToolButton;
                bool animateZooming = zoomToolButton.ZoomToolDefinition.AnimateZooming;

                // The viewport is measured once, and the same ViewPortInfo goes into both
                // messages. The viewport message is sent before the tool change that carries it.
                ViewPortInfo viewPortInfo = this.EditorTools.Editor.GetViewPortInfo();
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<ViewPortChangedEventArgs>(
                    new ViewPortChangedEventArgs(this.EditorTools.Editor.ModelVM, this.EditorTools.Editor.CurrentGraphVM, viewPortInfo));

                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.ZoomToFitPage, viewPortInfo, animateZooming));
            }
            else if (sender is ZoomToFitWidthToolButton)
            {
                // Same two-message sequence as the fit-page branch, differing only in
                // ToolType.ZoomToFitWidth.
                ZoomToolButton zoomToolButton = sender as ZoomToFitWidthToolButton;
                bool animateZooming = zoomToolButton.ZoomToolDefinition.AnimateZooming;
                ViewPortInfo viewPortInfo = this.EditorTools.Editor.GetViewPortInfo();

                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<ViewPortChangedEventArgs>(
                    new ViewPortChangedEventArgs(this.EditorTools.Editor.ModelVM, this.EditorTools.Editor.CurrentGraphVM, viewPortInfo));

                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.ZoomToFitWidth, viewPortInfo, animateZooming));
            }
            else if (sender is PanToolButton)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.Pan));
            }
            else if (sender is DeleteToolButton)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<SetCurrentToolEventArgs>(
                    new SetCurrentToolEventArgs(tools, ToolType.Delete));
            }
        }

        private void ToolButton_Unchecked(object sender, RoutedEventArgs e)
        {
        }
    }

    public abstract class FunctionToolButton : ToolButton
    {
       
        protected FunctionToolButton()
            : base()
        {
            
        }
    }

    /// <summary>
    /// Adds no behavior of its own. Its clicks go to the shared handler, which sends
    /// ToolType.Delete.
    /// </summary>
    public class DeleteToolButton : FunctionToolButton
    {
        public DeleteToolButton()
            : base()
        {

        }

    }
}
