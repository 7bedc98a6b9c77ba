/*
 * Closes the target when it is a ChildWindow and does nothing for any other target.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
namespace RalviVik.Silverlight.Controls4.Behaviors
{
    public class CloseWndTrigger : TargetedTriggerAction<FrameworkElement>
    {
        protected override void Invoke(object parameter)
        {
            ChildWindow wnd = Target as ChildWindow;
            if (wnd != null)
                wnd.Close();
        }
    }
}
