/*
 * View model for a "save as" dialog that proposes and checks a new scan profile name. The
 * constructor stores the existing names and then picks a default name that is not yet taken, built
 * from the device name or from a resource title. Every assignment to ScanProfileName checks the
 * name again for being blank or a duplicate. The error flag's setter raises change notices for
 * itself, IsSaveEnabled and ErrorMessage, so bound controls refresh together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs.NewScanProfileDialog
{
    public class NewScanProfileDialogVM : ViewModelBase
    {
        #region Fields
        private bool errorOccurred;
        private IEnumerable<string> existingTemplateNames;
        private string scanProfileName = "";
        #endregion 

        #region Attributes
        public string Title => Resources.MessageBoxSaveAs_Title;
        /// <summary>
        /// This is derived from the error flag, so its change notice is raised by the ErrorOccurred
        /// setter.
        /// </summary>
        public bool IsSaveEnabled => !ErrorOccurred;
        public bool ErrorOccurred
        {
            get
            {
                return errorOccurred;
            }
            private set
            {
                errorOccurred = value;
                OnPropertyChanged("ErrorOccurred");
                OnPropertyChanged("IsSaveEnabled");
                OnPropertyChanged("ErrorMessage");
            }
        }
        /// <summary>
        /// The text is chosen from the current name: an empty name gets the empty message, a
        /// whitespace-only name gets the whitespace message, and any other name gets the duplicate
        /// message. The result is only meaningful while ErrorOccurred is true.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                string message;

                if (String.IsNullOrEmpty(ScanProfileName))
                {
                    message = Resources.Error_EmptyScanProfileName;
                }
                else if (string.IsNullOrWhiteSpace(ScanProfileName))
                {
                    message = Resources.Error_ScanProfileNameOnlyContainsWhiteSpaces;
                }
                else 
                {
                    message = Resources.Error_ScanProfileAlreadyExists;
                }
                return message;
            }
        }
        public bool DialogResult { get; set; }
        public string ScanProfileName
        {
            get
            {
                return scanProfileName;
            }
            set
            {
                scanProfileName = value;
                // Contains does an exact, case-sensitive string match. The existingTemplateNames
                // field must already be set when this runs, even during construction.
                if (existingTemplateNames.Contains(scanProfileName) || string.IsNullOrWhiteSpace(scanProfileName))
                {
                    ErrorOccurred = true;
                }
                else
                {
                    ErrorOccurred = false;
                }
                OnPropertyChanged("ScanProfileName");
            }
        }
        #endregion 

        #region Constructor
        public NewScanProfileDialogVM(IEnumerable<string> existingTemplateNames, string deviceName)
        {
            // This must come before SetDefaultSettingName, because that call assigns
            // ScanProfileName, whose setter reads this field.
            this.existingTemplateNames = existingTemplateNames;
            SetDefaultSettingName(existingTemplateNames, deviceName);
            errorOccurred = false;
        }
        #endregion 

        private void SetDefaultSettingName(IEnumerable<string> existingTemplateNames, string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
            {
                ScanProfileName = FindNextSettingName(existingTemplateNames, Resources.DefaultSettingTitle, 0);
            }
            else
            {
                ScanProfileName = FindNextSettingName(existingTemplateNames, deviceName, 0);
            }
        }

        /// <summary>
        /// Recursively tries the base name, then "base - 1", "base - 2" and so on, and returns the
        /// first one not in the list. Example: with existing {"Scanner", "Scanner - 1"}, nr 0 and 1
        /// are taken, so "Scanner - 2" is returned.
        /// </summary>
        private string FindNextSettingName(IEnumerable<string> existingTemplateNames, string deviceName, int nr)
        {
            string nameToTest = string.Empty;
            if (nr == 0)
            {
                nameToTest = deviceName;
            }
            else
            {
                nameToTest = deviceName + @" - " + nr;
            }

            var exisitingNameWithSameName = existingTemplateNames.Select(x=>x).Where(x => !string.IsNullOrEmpty(x)).Where(x => x == nameToTest).FirstOrDefault();
            if (string.IsNullOrEmpty(exisitingNameWithSameName))
            {
                return nameToTest;
            }
            return FindNextSettingName(existingTemplateNames, deviceName, ++nr);
        }
    }
}
