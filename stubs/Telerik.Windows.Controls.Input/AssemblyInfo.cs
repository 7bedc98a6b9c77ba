// Stand-in for Telerik.Windows.Controls.Input: maps the Telerik XAML namespace onto its input controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
