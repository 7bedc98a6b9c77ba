/*
 * A child window built around a TextDialogVM. The constructor loads the XAML, makes the view model
 * its DataContext and closes the window when the view model raises Closing. InitializeComponent
 * loads the markup at most once and resolves the named elements into the internal fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using Telerik.Windows.Controls;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
  public class TextDialog : Silverlight.Controls4.WAFChildWindow
  {
    internal Silverlight.Controls4.WAFChildWindow window;
    internal SubstringEditor SubstringEditor;
    internal System.Windows.Controls.Border ButtonBorder;
    internal Silverlight.Controls4.ImageButton TextDialogHelpBtn;
    internal System.Windows.Controls.Button btnApply;
    internal System.Windows.Controls.Button btnCancel;

    /// <summary>
    /// Guards InitializeComponent, so repeated calls neither reload the markup nor look up the
    /// fields again.
    /// </summary>
    private bool _contentLoaded;

    public TextDialog(TextDialogVM vm)
    {
      this.InitializeComponent();
      this.DataContext = vm;
      // The window closes whenever the view model raises Closing.
      vm.Closing += this.Close;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
        return;
      this._contentLoaded = true;
      System.Windows.Application.LoadComponent(this, new System.Uri("/RalviVik.Printer.Configurator;component/Controls/Dialog/TextDialog.xaml", System.UriKind.Relative));
      this.window = (Silverlight.Controls4.WAFChildWindow) this.FindName("window");
      this.SubstringEditor = (SubstringEditor) this.FindName("SubstringEditor");
      this.ButtonBorder = (System.Windows.Controls.Border) this.FindName("ButtonBorder");
      this.TextDialogHelpBtn = (Silverlight.Controls4.ImageButton) this.FindName("TextDialogHelpBtn");
      this.btnApply = (System.Windows.Controls.Button) this.FindName("btnApply");
      this.btnCancel = (System.Windows.Controls.Button) this.FindName("btnCancel");
    }
  }
}
