using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanControlControl
{
    /// <summary>
    /// Wraps one scan template for the list and raises a change for DisplayName whenever the
    /// template reports a change, so the suffix appears without a reload.
    /// </summary>
    public class ScanTemplateVM : ControlBaseVM
    {
        private readonly ScanTemplateM scanTemplate;

        /// <summary>
        /// The Scan Template.
        /// </summary>
        public ScanTemplateM ScanTemplateM
        {
            get { return scanTemplate; }
        }

        /// <summary>
        /// The string to display in the ListView. The asterisk is added if
        /// a template property has changed (but not saved).
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (ScanTemplateM.IsChanged)
                {
                    return string.Format("{0} {1}", ScanTemplateM.Name, Resources.TextAddForChangedTemplates);
                }

                return ScanTemplateM.Name;
            }
        }

        public ScanTemplateVM(ScanTemplateM scanTemplate)
        {
            this.scanTemplate = scanTemplate;
            // The handler is never removed, so the template keeps this view model alive as long as
            // the template itself lives.
            this.scanTemplate.Changed += new System.EventHandler(scanTemplate_Changed);
        }

        private void scanTemplate_Changed(object sender, System.EventArgs e)
        {
            OnPropertyChanged("DisplayName");
        }
    }
}
