namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    /// <summary>
    /// Payload of FieldEditorFocusedEvent: the source whose editor got the focus.
    /// </summary>
    public class FieldEditorFocusedEventArgs
    {
        public FieldEditorFocusedEventArgs(SourceWrapper sourceWrapper)
        {
            SourceWrapper = sourceWrapper;
        }

        public SourceWrapper SourceWrapper { get; private set; }
    }
}
