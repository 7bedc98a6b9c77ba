using System.Windows.Forms;

namespace RalviVik.Desktop.CaptureService.Twain
{
    /// <summary>
    /// The window TWAIN sends its messages to; it is never shown when hidden is true.
    /// </summary>
    public class HiddenForm : Form
    {
        private readonly bool hidden;

        public HiddenForm(bool hidden)
        {
            this.hidden = hidden;
            ShowInTaskbar = !hidden;
            if (hidden)
            {
                WindowState = FormWindowState.Minimized;
                FormBorderStyle = FormBorderStyle.None;
                Opacity = 0;
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            if (hidden && !IsHandleCreated)
            {
                CreateHandle();
            }
            base.SetVisibleCore(hidden ? false : value);
        }
    }
}
