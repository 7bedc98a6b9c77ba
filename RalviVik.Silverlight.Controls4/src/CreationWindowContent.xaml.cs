/*
 * Code-behind that loads the XAML layout of the creation window content.
 */
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public partial class CreationWindowContent : UserControl
    {
        public CreationWindowContent()
        {
            this.InitializeComponent();
        }
    }
}
