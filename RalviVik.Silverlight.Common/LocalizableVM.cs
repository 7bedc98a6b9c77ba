namespace RalviVik.Silverlight.Common
{
    /// <summary>Base of view models whose texts are localized.</summary>
    public class LocalizableVM : NotifyPropertyChanged
    {
    }
}
