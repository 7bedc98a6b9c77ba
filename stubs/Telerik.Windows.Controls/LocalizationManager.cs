// Stand-in for Telerik.Windows.Controls.LocalizationManager: the application sets Manager to its own
// subclass, whose GetStringOverride supplies the texts the controls show (e.g. the data pager's).
namespace Telerik.Windows.Controls
{
    public class LocalizationManager
    {
        private static LocalizationManager manager = new LocalizationManager();

        public static LocalizationManager Manager
        {
            get { return manager; }
            set { manager = value ?? new LocalizationManager(); }
        }

        public virtual string GetStringOverride(string key)
        {
            return null;
        }
    }
}
