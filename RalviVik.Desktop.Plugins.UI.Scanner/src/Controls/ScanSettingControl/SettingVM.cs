/*
 * Pairs a setting value with its display label, or stands for a separator entry that carries no
 * value.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public class SettingVM<T>
    {
        public string DisplayName { get; private set; }
        public T Value { get; private set; }

        public bool IsSeparator  { get; private set; }

        public SettingVM(string displayName, T value)
        {
            this.DisplayName = displayName;
            this.Value = value;
            this.IsSeparator = false;
        }

        /// <summary>
        /// Separator entries leave DisplayName null and Value at default(T), so readers should
        /// check IsSeparator first.
        /// </summary>
        public SettingVM()
        {
            this.IsSeparator = true;
        }
    }
}
