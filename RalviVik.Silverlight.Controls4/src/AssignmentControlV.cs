/*
 * A templated control with a source and a target search box. Each box shows a description text as
 * placeholder by writing it into the view model's SourceText or TargetText while the real text is
 * empty. Focusing a box removes the placeholder, and losing focus puts it back if the box is still
 * empty. The clear buttons empty the text and refocus the box. The view model comes from the
 * DataContext, or a new one is created when the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.Controls4.Helpers;
using System.Windows.Controls.Primitives;

namespace RalviVik.Silverlight.Controls4
{
    public class AssignmentControlV : Control, IDataContextChangedHandler<AssignmentControlV>
    {

        /// <summary>
        /// All focus and click handlers read and write text through this object, so it must be set
        /// before they run.
        /// </summary>
        private AssignmentControlVM vm = null;

        private Button btnClearSource = null;
        private Button btnClearTarget = null;
        private TextBox txtSource = null;
        private TextBox txtTarget = null;



        private Visibility searchVisibility;



        public AssignmentControlV()
        {
            this.DefaultStyleKey = typeof(AssignmentControlV);

            // No template exists yet here, so the border lookups return null and nothing changes;
            // OnApplyTemplate applies the value again.
            SearchVisibility = Visibility.Visible;


            // Hands this control to the helper; DataContextChanged below is the handler method of
            // the interface it implements.
            DataContextChangedHelper<AssignmentControlV>.Bind(this);
        }

        public Visibility SearchVisibility
        {
            get
            {
                return searchVisibility;
            }
            set
            {
                searchVisibility = value;
                // Pushes the value onto the template borders straight away, and does so only if
                // they already exist.
                ApplySearchVisibility();
            }
        }



        public void DataContextChanged(AssignmentControlV sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is AssignmentControlVM)
            {
                // A DataContext of another type keeps the previous view model as well.
                vm = e.NewValue as AssignmentControlVM;
                SetDescriptionSourceText();
                SetDescriptionTargetText();
            }
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Falls back to a fresh view model when the DataContext is not an AssignmentControlVM,
            // so the handlers below never meet a null vm.
            this.vm = this.DataContext as AssignmentControlVM;

            if (vm == null)
            {
                vm = new AssignmentControlVM();
            }

            ApplySearchVisibility();

            txtSource = this.GetTemplateChild("txtSource") as TextBox;
            txtTarget = this.GetTemplateChild("txtTarget") as TextBox;

            btnClearSource = this.GetTemplateChild("btnClearSource") as Button;
            btnClearTarget = this.GetTemplateChild("btnClearTarget") as Button;

            // Fills in the placeholders before the focus handlers are attached.
            SetDescriptionSourceText();
            SetDescriptionTargetText();

            // The template must supply all four named parts, because the results of
            // GetTemplateChild are used here without null checks.
            btnClearSource.Click += btnClearSource_Click;
            btnClearTarget.Click += btnClearTarget_Click;

            txtSource.GotFocus += txtSource_GotFocus;
            txtSource.LostFocus += txtSource_LostFocus;

            txtTarget.GotFocus += txtTarget_GotFocus;
            txtTarget.LostFocus += txtTarget_LostFocus;
        }


        protected void ApplySearchVisibility()
        {
            Border bdr = this.GetTemplateChild("targetSearchPlaceHolder") as Border;
            if (bdr != null)
            {
                bdr.Visibility = SearchVisibility;
            }


            bdr = this.GetTemplateChild("sourceSearchPlaceHolder") as Border;
            if (bdr != null)
            {
                bdr.Visibility = SearchVisibility;
            }


        }


        void btnClearTarget_Click(object sender, RoutedEventArgs e)
        {
            vm.TargetText = "";
            txtTarget.Focus();
        }


        void btnClearSource_Click(object sender, RoutedEventArgs e)
        {
            vm.SourceText = "";
            txtSource.Focus();
        }


        void txtTarget_GotFocus(object sender, RoutedEventArgs e)
        {

            // A box holding only the placeholder is emptied on focus, and the clear button stays
            // collapsed.
            if (vm.TargetText == vm.DescriptionTargetText)
            {
                vm.TargetText = "";
                return;
            }


            // Real text already in the box shows the clear button on focus.
            if (!string.IsNullOrEmpty(vm.TargetText))
            {
                vm.BtnClearTargetVisibility = Visibility.Visible;
            }
        }


        void txtSource_GotFocus(object sender, RoutedEventArgs e)
        {

            if (vm.SourceText == vm.DescriptionSourceText)
            {
                vm.SourceText = "";
                return;
            }


            if (!string.IsNullOrEmpty(vm.SourceText))
            {
                vm.BtnClearSourceVisibility = Visibility.Visible;
            }

        }


        void txtTarget_LostFocus(object sender, RoutedEventArgs e)
        {
            SetDescriptionTargetText();
        }

        void txtSource_LostFocus(object sender, RoutedEventArgs e)
        {
            SetDescriptionSourceText();
        }




        private void SetDescriptionSourceText()
        {
            // Null or empty text is replaced by the description and the clear button is hidden.
            // Text that is not empty is left unchanged.
            if (string.IsNullOrEmpty(vm.SourceText))
            {
                vm.SourceText = vm.DescriptionSourceText;
                vm.BtnClearSourceVisibility = Visibility.Collapsed;

            }
        }

        private void SetDescriptionTargetText()
        {
            if (string.IsNullOrEmpty(vm.TargetText))
            {
                vm.TargetText = vm.DescriptionTargetText;
                vm.BtnClearTargetVisibility = Visibility.Collapsed;
            }

        }

    }


}
