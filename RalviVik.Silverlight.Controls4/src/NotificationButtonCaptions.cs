/*
 * Captions for the four dialog buttons; passing null instead makes NotificationWindowVM use its
 * default texts.
 */
namespace RalviVik.Silverlight.Controls4
{
    public class NotificationButtonCaptions
    {
        public string ButtonOKText { get; set; }
        public string ButtonYesText { get; set; }
        public string ButtonNoText { get; set; }
        public string ButtonCancelText { get; set; }
    }
}
