// Stand-in for Telerik.Windows.Controls.Data: maps the Telerik XAML namespace onto its data controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
