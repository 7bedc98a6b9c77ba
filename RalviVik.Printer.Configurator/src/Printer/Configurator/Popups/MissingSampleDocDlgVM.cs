/*
 * Backs a dialog that lets the user replace a job's sample document that can no longer be found:
 * take one from the web basket, take one from a local file, or use none. The three boolean
 * properties form a radio group over one optionIndex of 0, 1 or 2, and the constructor preselects
 * 0 or 1. Apply stores in ApplyChanges whether a document source was chosen, closes the dialog and
 * calls back with this instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Command;


namespace RalviVik.Printer.Configurator.Popups
{
    /// <summary>
    /// Used when a job was configured in a defined scan task with sample document, 
    /// but the sample docId is not valid anymore.
    /// </summary>
    public class MissingSampleDocDlgVM : RalviVik.Printer.Configurator.ViewModel.VM
    {
        #region fields

        private Action<MissingSampleDocDlgVM> callback;
        /// <summary>
        /// 0 is the web basket, 1 a local file and 2 no sample document; each Get property compares
        /// against one of these values.
        /// </summary>
        private int optionIndex;
        #endregion

        #region commands

        public RelayCommand ApplyCmd { get; private set; }
        #endregion

        #region constructor

        public MissingSampleDocDlgVM(bool getDocFromWebBasket, Action<MissingSampleDocDlgVM> callback)
        {
            // The constructor never preselects 2, the no-document option.
            if (getDocFromWebBasket)
            {
                this.optionIndex = 0;
            }
            else
            {
                this.optionIndex = 1;
            }
            this.callback = callback;
        }

        #endregion

        #region properties
        // GetDocFromWebBasket, GetDocFromLocalFile, GetNoSampleDoc form a group.
        public bool GetDocFromWebBasket
        {
            get
            {
                return optionIndex == 0;
            }
            set
            {
                // Assigning false is ignored, because when another radio button is checked, that
                // button's setter moves the index. All three properties are notified so that every
                // button refreshes.
                if (value)
                {
                    optionIndex = 0;
                    RaisePropertyChanged("GetDocFromWebBasket");
                    RaisePropertyChanged("GetDocFromLocalFile");
                    RaisePropertyChanged("GetNoSampleDoc");
                }                
            }
        }

        public bool GetDocFromLocalFile
        {
            get
            {
                return optionIndex == 1;
            }
            set
            {
                if (value)
                {
                    optionIndex = 1;
                    RaisePropertyChanged("GetDocFromLocalFile");
                    RaisePropertyChanged("GetDocFromWebBasket");
                    RaisePropertyChanged("GetNoSampleDoc");
                }                
            }
        }

        public bool GetNoSampleDoc
        {
            get
            {
                return optionIndex == 2;
            }
            set
            {
                if (value)
                {
                    optionIndex = 2;
                    RaisePropertyChanged("GetNoSampleDoc");
                    RaisePropertyChanged("GetDocFromLocalFile");
                    RaisePropertyChanged("GetDocFromWebBasket");
                }                
            }
        }

        public string SecondaryInstructionText
        {
            get
            {
                string btnName = App.Instance.Localization.GetLocalizedString("DWPC_MissingSampleDocDlg_btnApply");
                // The localized Apply button caption is passed as a format argument into the
                // secondary message.
                return Locator.CurrentMode.GetLocalizedString("DWPC_Confirm_AssignSampleDoc_secMsg", new object[] { btnName });
            }
        }

        public string DoNotUseSampleDocOptionText
        {
            get
            {
                return Locator.CurrentMode.GetLocalizedString("DWPC_MissingSampleDocDlg_rbNo");
            }
        }

        public bool ApplyChanges { get; set; }

        public MissingSampleDocDlg Dialog { get; set; }
        #endregion

        #region initialize commands

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            ApplyCmd =
                new RelayCommand(OnApply, CanApply);
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Gets invoked when user clicked on 'Apply'.
        /// </summary>
        private void OnApply()
        {
            // Example: with GetNoSampleDoc selected, optionIndex is 2, so ApplyChanges is false
            // even though Apply was clicked.
            this.ApplyChanges = (GetDocFromLocalFile || GetDocFromWebBasket);
            CloseDialog();
            // Called after the dialog is closed, so the receiver reads the final choice.
            this.callback(this);
        }

        /// <summary>
        /// Gets invoked to check, whether the command 'Apply' should be enabled.
        /// </summary>
        public bool CanApply()
        {
            // Apply is always enabled; optionIndex always holds one of the three options.
            return true;
        }
        #endregion

        #region helper

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // Refreshes the Apply button's enabled state from CanApply.
            ApplyCmd.RaiseCanExecuteChanged();
        }
        #endregion

        private void CloseDialog()
        {
            if (Dialog != null)
            {
                Dialog.Close();
            }
        }
    }
}
