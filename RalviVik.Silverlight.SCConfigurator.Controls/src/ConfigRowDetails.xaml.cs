/*
 * Republishes clicks handled by btnClick on the shared event aggregator as a ButtonClickedEvent,
 * so code elsewhere reacts to them.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Events;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
  public partial class ConfigRowDetails : UserControl
  {
    public ConfigRowDetails()
    {
      InitializeComponent();
    }

    void btnClick( object sender, RoutedEventArgs e )
    {
      // Subscribers receive only the sender, so they must work out from it which button fired.
      EventService.Aggregator.GetEvent<ButtonClickedEvent>().Publish( new RalviVik.Silverlight.SCConfigurator.Common.EventArgs.ButtonClickedEventArgs() { Sender = sender } );
    }
  }
}
