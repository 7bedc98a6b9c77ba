/*
 * Constructs the document preview view by loading its XAML-declared layout, with no further logic
 * in this constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ExtendedListBoxControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    /// <summary>
    /// Interaction logic for DocumentPreviewControlV.xaml
    /// </summary>
    public partial class DocumentPreviewControlV
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentPreviewControlV()
        {
            // InitializeComponent loads the XAML layout, and named elements stay null until it has
            // run, so any code that uses them must come after this call.
            InitializeComponent();
        }
    }
}
