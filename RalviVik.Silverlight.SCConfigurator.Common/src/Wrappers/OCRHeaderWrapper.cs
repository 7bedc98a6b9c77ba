/*
 * Pairs an OCR configuration header with a combo box item type for display. Name falls back to an
 * empty string when no header is set, and neither property raises change notification.
 */
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.OCR;

namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
    public class OCRHeaderWrapper : NotifyPropertyChanged
    {
        public OCRConfigHeader OCRHeader { get; set; }

        public OCRComboBoxItemType ComboBoxItemType { get; set; }

        public OCRHeaderWrapper()
        {
        }

        public string Name {
            get
            {
                if (OCRHeader != null)
                {
                    return OCRHeader.Name;
                }

                return string.Empty;
            }
        }

        public string ItemType {
            get
            {
                // Gives the enum member's name, or its number if the value has no named member.
                return ComboBoxItemType.ToString();
            }
        }
    }
}
