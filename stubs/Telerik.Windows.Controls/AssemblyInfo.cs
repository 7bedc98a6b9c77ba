// Stand-in for Telerik.Windows.Controls: maps the Telerik XAML namespace onto this assembly's controls namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
