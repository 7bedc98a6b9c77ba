using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Threading;

namespace RalviVik.Silverlight.Controls4.Behaviors
{
    /// <summary>
    /// Fires its actions when two left-button presses on the attached element come within 200 ms.
    /// The first press starts the timer, and a tick stops it, ending the wait. A press while the
    /// timer runs stops it and invokes the actions with the sender. One timer is reused for the
    /// life of the trigger.
    /// </summary>
    public class DoubleClickTrigger : TriggerBase<UIElement>
    {
        private readonly DispatcherTimer timer;

        public DoubleClickTrigger()
        {
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 200); // 200 ms
            timer.Tick += OnTimerTick;
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.MouseLeftButtonDown += OnMouseButtonDown;
        }


        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.MouseLeftButtonDown -= OnMouseButtonDown;

            // Stops a pending wait so that no tick arrives after the trigger is detached.
            if (timer.IsEnabled)
                timer.Stop();
        }

        void OnMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!timer.IsEnabled)
            {
                timer.Start();
            }
            else
            {
                timer.Stop();
                InvokeActions(sender);
            }
        }

        void OnTimerTick(object sender, EventArgs e)
        {
            timer.Stop();
        }
    }
}
