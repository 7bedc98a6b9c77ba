/*
 * Defines a templated Silverlight control that shows text and switches between the Expanded and
 * Collapsed visual states. Text, TextMaxWidth and TextMaxHeight are stored through the dependency
 * property system, while the expansion flag lives in a plain field. When a template is applied,
 * the named TextBlock and ScaleTransform parts are looked up and exposed read-only, then the
 * current state is entered without animation; later changes to IsExpanded enter the new state with
 * transitions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.GraphicalEditing
{
    [TemplatePart(Name = "ScaleTransformPART", Type = typeof(ScaleTransform))]
    [TemplatePart(Name = "TextBlockPART", Type = typeof(TextBlock))]
    [TemplateVisualState(Name = "Expanded", GroupName = "ExpansionStates")]
    [TemplateVisualState(Name = "Collapsed", GroupName = "ExpansionStates")]
    public class BubbleControl : Control
    {
        /// <summary>
        /// Registered with null metadata, so no default value or change callback is supplied here.
        /// </summary>
        public static DependencyProperty TextProperty = DependencyProperty.Register("Text",
                                                                                    typeof(string),
                                                                                    typeof(BubbleControl),
                                                                                    null);

        public static DependencyProperty TextMaxWidthProperty = DependencyProperty.Register("TextMaxWidth",
                                                                                                 typeof(double),
                                                                                                 typeof(BubbleControl),
                                                                                                 null);

        public static DependencyProperty TextMaxHeightProperty = DependencyProperty.Register("TextMaxHeight",
                                                                                                typeof(double),
                                                                                                typeof(BubbleControl),
                                                                                                null);
        /// <summary>
        /// Plain field rather than a dependency property, so only the IsExpanded setter changes the
        /// visual state.
        /// </summary>
        private bool isExpanded;

        private TextBlock textBlockPart;
        private ScaleTransform scaleTransformPart;

        public BubbleControl()
        {
            // Makes the control look up its default style and template under the BubbleControl
            // type key.
            DefaultStyleKey = typeof(BubbleControl);
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                // Setting the same value again is ignored, so no state transition is replayed.
                if (value != isExpanded)
                {
                    isExpanded = value;

                    GotoState(true);
                }
            }
        }

        public ScaleTransform ScaleTransformPart
        {
            get
            {
                return scaleTransformPart;
            }
        }

        public TextBlock TextBlockPart
        {
            get
            {
                return textBlockPart;
            }
        }

        protected void GetParts()
        {
            // The "as" casts leave a part null when the template lacks it or it has another type,
            // and the public part accessors then return null.
            textBlockPart = GetTemplateChild("TextBlockPART") as TextBlock;
            scaleTransformPart = GetTemplateChild("ScaleTransformPART") as ScaleTransform;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            GetParts();
            // Runs after GetParts and without transitions, so a freshly applied template jumps
            // straight to the state matching IsExpanded.
            GotoState(false);
        }

        /// <summary>
        /// If IsExpanded changes before any template is applied, there are no states to enter yet;
        /// OnApplyTemplate later applies the current state.
        /// </summary>
        protected virtual void GotoState(bool useTransitions)
        {
            if (IsExpanded)
            {
                VisualStateManager.GoToState(this, "Expanded", useTransitions);
            }
            else
            {
                VisualStateManager.GoToState(this, "Collapsed", useTransitions);
            }
        }


        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double TextMaxWidth
        {
            get { return (double)GetValue(TextMaxWidthProperty); }
            set { SetValue(TextMaxWidthProperty, value); }
        }

        public double TextMaxHeight
        {
            get { return (double)GetValue(TextMaxHeightProperty); }
            set { SetValue(TextMaxHeightProperty, value); }
        }
    }
}
