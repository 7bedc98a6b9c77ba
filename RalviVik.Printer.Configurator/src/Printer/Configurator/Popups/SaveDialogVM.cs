/*
 * Backs a dialog that asks for a configuration name and can show optional info text. Save trims
 * the name and rejects reserved or illegal names with an error, keeping the dialog open. Otherwise
 * Save and Cancel both set ApplyChanges, close the dialog and pass this instance to the callback.
 * Dialog must be assigned before either command runs; the SaveDialog constructor does this.
 */
using System.Windows;
using GalaSoft.MvvmLight.Command;
using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Popups
{
    public class SaveDialogVM:VM
    {

        #region commands

        public RelayCommand SaveClick { get; private set; }
        public RelayCommand CancelClick { get; private set; }

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            SaveClick = new RelayCommand(() =>
            {
                // The trimmed name is stored back, so the callback reads it without surrounding
                // spaces.
                name = name.Trim();
                // The comparison is case-insensitive through ToUpper, so "default", or " Default "
                // after trimming, is rejected, as are names that the legal-file-name check
                // refuses.
                if (name.ToUpper() == "DEFAULT" || !Constants.IsLegalFileName(name))
                {
                    string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                    string text = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_IllegalConfigName");
                    string primaryBtn = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                    string secondaryText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_IllegalConfigNameSec");
                    Locator.DialogService.ShowError(title, text, secondaryText, primaryBtn, null);
                    // Returns without closing the dialog or calling back, so the user can correct
                    // the name.
                    return;
                }

                ApplyChanges = true;
                Dialog.Close();
                Callback(this);
            });

            CancelClick = new RelayCommand(() =>
            {
                ApplyChanges = false;
                Dialog.Close();
                Callback(this);
            });
        }
        #endregion commands

        #region properties

        public SaveDialog Dialog { get; set; }
        public SaveDialogVM(System.Action<SaveDialogVM> _callback, string _name, string infoText)
        {
            Callback = _callback;
            Name = _name;
            InfoText = infoText;
        }

        public SaveDialogVM(System.Action<SaveDialogVM> _callback, string _name)
            : this(_callback, _name, string.Empty)
        {
        }

        public string InfoText { get; private set; }

        public Visibility InfoTextVisibility
        {
            get
            {
                // Hidden when no info text was given, as with the empty string passed by the
                // two-argument constructor.
                if (!string.IsNullOrEmpty(InfoText))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public System.Action<SaveDialogVM> Callback { get; private set; }

        public bool ApplyChanges { get; private set; }

        
        #region dialog specific properties

        public const string NamePropertyName = "Name";

        string name = "";
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // Raises no change notification, so bindings are not refreshed when the name
                // changes in code.
                if (name == value)
                {
                    return;
                }
                name = value;
            }
        }
        #endregion dialog specific properties

        #endregion properties

    }
}
