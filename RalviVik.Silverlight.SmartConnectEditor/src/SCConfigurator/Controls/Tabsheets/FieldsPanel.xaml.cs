using System.Windows.Controls;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    /// <summary>The fields of the target dialog in the editor's tab sheet (itmFields holds one expander per field).</summary>
    public partial class FieldsPanel : UserControl
    {
        public FieldsPanel()
        {
            InitializeComponent();
        }
    }
}
