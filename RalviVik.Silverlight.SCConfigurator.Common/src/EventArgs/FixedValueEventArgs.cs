namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Windows;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// The fixed value event args.
    /// </summary>
    public class FixedValueEventArgs
    {
        /// <summary>
        /// Gets or sets FieldDef.
        /// </summary>
        public RecognitionField FieldDef { get; set; }

        /// <summary>
        /// Gets or sets Wrapper.
        /// </summary>
        public FieldWrapper Wrapper { get; set; }

        /// <summary>
        /// Gets or sets Connection.
        /// </summary>
        public Connection Connection { get; set; }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Gets or sets Result.
        /// </summary>
        public MessageBoxResult Result { get; set; }

        /// <summary>
        /// Gets or sets Tag.
        /// </summary>
        public object Tag { get; set; }
    }
}
