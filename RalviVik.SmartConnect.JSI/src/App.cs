/*
 * Declares the WPF application class; its constructor adds nothing to the base Application setup.
 */
namespace RalviVik.SmartConnect.JSI
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    public partial class App : System.Windows.Application {
        public App() {
        }
    }
}
