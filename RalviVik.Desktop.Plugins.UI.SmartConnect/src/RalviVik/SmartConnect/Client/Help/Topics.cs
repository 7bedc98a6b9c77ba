/*
 * Supplies a help topic with a fixed numeric id and key; each property read builds a new Topic.
 */
using RalviVik.Help;

namespace RalviVik.SmartConnect.Client.Help
{
    public class Topics
    {
        public static Topic SmartConnect_anwenden_DesktopApps
        {
            get { return new Topic(60139, "SmartConnect_anwenden_DesktopApps", null); }
        }
    }
}
