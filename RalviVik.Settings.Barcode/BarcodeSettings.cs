namespace RalviVik.Settings.Barcode
{
    using System.Runtime.Serialization;

    /// <summary>Settings of a barcode recognition request; the callers set none.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/barcode")]
    public class BarcodeSettings
    {
    }
}
