/*
 * Bundles the data for a format dialog event: the recognition field definition, the connection to
 * modify, and its SourceWrapper. It also holds the FieldWrapper, an untyped Value and Tag, a
 * MessageBoxResult, and the current application culture. All of these are mutable auto-properties,
 * so any party holding the instance can read or change them.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Globalization;
    using System.Windows;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    public class FormatDialogEventArgs
    {
        public RecognitionField FieldDef { get; set; }

        public Connection ConnectionToModify { get; set; }

        public FieldWrapper Wrapper { get; set; }

        public SourceWrapper ConnectionWrapper { get; set; }

        public object Value { get; set; }

        public MessageBoxResult Result { get; set; }

        public object Tag { get; set; }

        public CultureInfo CurrentAppCulture { get; set; }
    }
}
