namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    /// <summary>
    /// The Version values of the scanner's settings and documents files, oldest first; Gecko is the current one,
    /// whose settings keep the documents in a file of their own.
    /// </summary>
    public static class VersionStrings
    {
        public const string VersionAnteater = "002";
        public const string VersionBarracuda = "003";
        public const string VersionCheetah = "004";
        public const string VersionDolphinEagleFox = "005";
        public const string VersionGecko = "006";
    }
}
