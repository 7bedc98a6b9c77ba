/*
 * Backs the email activity tile by exposing the business process's email activity config
 * (recipient, subject, body, attachment name, enabled flag) as bindable properties. Each property
 * reads and writes straight through to the EmailActConfig found by the inherited business process
 * accessor. Four commands open a field selection dialog fed with XML metadata items and indexing
 * fields. When that dialog closes with OK, the chosen entry is appended to the targeted text as a
 * {DB_…} or {XML_…} placeholder. Turning EmailDocument on creates and enables the config and
 * activity, while turning it off disables it and queues the config for clearing on save.
 */
using System;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Controls;
using RalviVik.Printer.Configurator.Controls.Dialog;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class EmailActVM : TileVM
    {
        #region Constructor
        public EmailActVM(MainViewModel mainVM) :
            base(mainVM)
        {
            // Each command opens the same dialog with a different target name, and that name must
            // match a case in InsertVariable or the selection is dropped.
            this.AddFieldContent2To = new RelayCommand(this.OnAddFieldContent2To, this.CanAddFieldContent);
            this.AddFieldContent2Subject = new RelayCommand(this.OnAddFieldContent2Subject, this.CanAddFieldContent);
            this.AddFieldContent2AttachmentName = new RelayCommand(this.OnAddFieldContent2Attachment, this.CanAddFieldContent);
            this.AddFieldContent2Body = new RelayCommand(this.OnAddFieldContent2Body, this.CanAddFieldContent);

            // Before a save, the four text properties raise change notifications again so bindings
            // re-read their values from EmailActConfig; the message object itself is ignored.
            Messenger.Default.Register<object>(this, MessageToken.BeforeSaveConfiguration, this.OnBeforeSaveConfiguration);
            // This builds the process accessors through TileVM. The property getters below
            // dereference BusinessProcessAccessor, so it has to run before the view binds to them.
            this.InitializeFromModel();
        }

        private void OnBeforeSaveConfiguration(object obj)
        {
            this.RaisePropertyChanged("ToEmail");
            this.RaisePropertyChanged("Subject");
            this.RaisePropertyChanged("Body");
            this.RaisePropertyChanged("AttachmentName");
        }
        #endregion

        #region Model
        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
            InitEmailActConfig();
        }

        /// <summary>
        /// With no email config, EmailDocument is set to false, which runs the setter's off path
        /// or, without an activity definition, its message box; the notification is raised either
        /// way so the check box re-reads its state.
        /// </summary>
        private void InitEmailActConfig()
        {
            if (this.EmailActConfig == null)
            {
                this.EmailDocument = false;
            }
            this.RaisePropertyChanged("EmailDocument");
        }

        /// <summary>
        /// The editing fields need both a config and an activity definition, and ActivityVisibility
        /// maps this to Visible or Collapsed.
        /// </summary>
        public bool CanConfigureActivity
        {
            get { return this.EmailActConfig != null && this.EmailActivityDef != null; }
        }

        public Visibility ActivityVisibility
        {
            get
            {
                if (this.CanConfigureActivity)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion

        #region Commands
        public RelayCommand AddFieldContent2To { get; private set; }
        private void OnAddFieldContent2To()
        {
            this.SelectField("ToEmail");
        }

        private void SelectField(string target)
        {
            // A new accessor is built from the current configuration's business process on every
            // call, so MainVM.CurrentConfiguration must be set when a command runs; a source whose
            // configuration is missing reaches the dialog as null.
            global::System.Collections.ObjectModel.ObservableCollection<ItemVM> xmlItems = null;
            // get XML metadata and fields from all available sources
            var currentActivityAccessor = new ProcessDefAccessor(this.MainVM.CurrentConfiguration.Model.BusinessProcess);
            // XML items are offered only when the recognize-metadata activity has an XML target
            // with metadata. The shared item list's selection is cleared first so an earlier pick
            // does not come back preselected.
            if (currentActivityAccessor.RecognizeMetadataActConfig != null && currentActivityAccessor.RecognizeMetadataActConfig.Header.XmlTarget != null && currentActivityAccessor.RecognizeMetadataActConfig.Header.XmlTarget.Metadata != null)
            {
                Locator.XmlGeneration.ClearItemsSelection();
                xmlItems = Locator.XmlGeneration.Items;
            }

            global::System.Collections.ObjectModel.ObservableCollection<FieldVM> dwFields = null;
            // Index fields are offered only when the recognize activity has a target with fields,
            // and the list is repopulated before it is handed over.
            if (currentActivityAccessor.RecognizeActConfig != null && currentActivityAccessor.RecognizeActConfig.Header.Target != null && currentActivityAccessor.RecognizeActConfig.Header.Target.Fields != null)
            {
                Locator.Indexing.PopulateFieldsList();
                dwFields = Locator.Indexing.Fields;
            }

            // The target name travels with the dialog view model and comes back as Target in
            // OnSelectFieldDialogClosed.
            var selectFieldDialog = new SelectFieldDialogVM(xmlItems, dwFields, target, this.OnSelectFieldDialogClosed);
            SelectFieldDialog dialog = new SelectFieldDialog(selectFieldDialog);
            dialog.Show();
        }

        // add field content to existing text
        public RelayCommand AddFieldContent2Subject { get; private set; }
        private void OnAddFieldContent2Subject()
        {
            this.SelectField("Subject");
        }

        public RelayCommand AddFieldContent2Body { get; private set; }
        private void OnAddFieldContent2Body()
        {
            this.SelectField("Body");
        }

        public RelayCommand AddFieldContent2AttachmentName { get; private set; }
        private void OnAddFieldContent2Attachment()
        {
            this.SelectField("AttachmentName");
        }

        /// <summary>
        /// This always returns true, so the four commands are never disabled.
        /// </summary>
        private bool CanAddFieldContent()
        {
            return true;
        }

        /// <summary>
        /// Anything other than OK, or no selection, leaves the texts unchanged. The selection is
        /// reset afterwards so the next dialog opens clear.
        /// </summary>
        private void OnSelectFieldDialogClosed(MessageBoxResult messageBoxResult, SelectFieldDialogVM selectFieldDialogVM)
        {
            // check if the dialog was confirmed
            if (messageBoxResult == MessageBoxResult.OK)
            {
                // process selected content ('fields' tab)
                if (selectFieldDialogVM.SelectedTabIndex == 0)
                {
                    var selectedField = selectFieldDialogVM.SelectedField;
                    if (selectedField != null)
                    {
                        // Tab 0 is the fields tab, where the field's DBName becomes a DB_
                        // placeholder; for example, DBName COMPANY gives {DB_COMPANY} once
                        // InsertVariable wraps it.
                        this.InsertVariable(selectFieldDialogVM.Target, string.Format("DB_{0}", selectedField.FileCabinetField.DBName));
                        selectedField.IsSelected = false;
                    }
                }
                // process selected content ('xml' tab)
                else
                {
                    var selectedItem = selectFieldDialogVM.SelectedItem;
                    if (selectedItem != null)
                    {
                        // Any tab index other than 0 is treated as the XML tab, and the item's
                        // dotted path gets an XML_ prefix.
                        this.InsertVariable(selectFieldDialogVM.Target, string.Format("XML_{0}", this.GetVariableName(selectedItem)));
                        selectedItem.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// The dotted path is built by recursing up ParentGroup until it reaches an item with no
        /// parent, whose own VariableId starts the path.
        /// </summary>
        private string GetVariableName(ItemVM item)
        {
            string variableName;
            if (item.ParentGroup == null)
            {
                variableName = GetVariableNameFromWrappedItem(item);
            }
            else
            {
                string ndxMultiLine = string.Empty;
                if (item.ParentGroup is TableColumnsGroupVM)
                {
                    // Inside a table columns group, the zero-based RowIndex becomes a one-based
                    // index, so RowIndex 2 gives [3].
                    ndxMultiLine = string.Format("[{0}]", item.RowIndex + 1);
                }

                // A table rows group adds only its parent's path and its index, with no name of
                // its own.
                if (item is TableRowsGroupVM)
                {
                    variableName = string.Format("{0}{1}", this.GetVariableName(item.ParentGroup), ndxMultiLine);
                }
                else
                {
                    // Example: a root group Order, a table columns group Lines under it, and an
                    // item Price with RowIndex 2 inside Lines. Lines resolves to Order.Lines, and
                    // Price resolves to Order.Lines[3].Price.
                    variableName = string.Format("{0}{1}.{2}", this.GetVariableName(item.ParentGroup), ndxMultiLine, GetVariableNameFromWrappedItem(item));
                }
            }

            // A root that yields an empty name leaves a leading dot, such as .Lines[3].Price, and
            // the trim removes it at each level of the recursion.
            return variableName.TrimStart(new char[] { '.' });
        }

        /// <summary>
        /// The name comes from the VariableId of a wrapped XmlItem or XmlItemGroup; any other
        /// wrapped object, or none, gives an empty string.
        /// </summary>
        private static string GetVariableNameFromWrappedItem(ItemVM item)
        {
            var gp = item.WrappedItem as XmlItem;
            if (gp != null)
            {
                return gp.VariableId;
            }

            var grp = item.WrappedItem as XmlItemGroup;
            if (grp != null)
            {
                return grp.VariableId;
            }

            return string.Empty;
        }

        /// <summary>
        /// The name is wrapped in braces and appended through the target's property setter, so
        /// XML_Order.Price becomes {XML_Order.Price}. A null text becomes just the placeholder, and
        /// an unknown target changes nothing.
        /// </summary>
        private void InsertVariable(string target, string variableName)
        {
            var variable = string.Format("{{{0}}}", variableName);

            switch (target)
            {
                case "ToEmail":
                    this.ToEmail += variable;
                    break;

                case "Subject":
                    this.Subject += variable;
                    break;

                case "AttachmentName":
                    this.AttachmentName += variable;
                    break;

                case "Body":
                    this.Body += variable;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Properties
        public EmailActConfig EmailActConfig
        {
            get
            {
                // Allways return EmailActConfig if the EmailActivity is defined in a process.
                return this.BusinessProcessAccessor.EmailActConfig;
            }
            set
            {
                // Do nothing but must exist to avoid binding error.
            }
        }

        /// <summary>
        /// Like EmailActConfig, this is read from the business process accessor, which must be
        /// built first.
        /// </summary>
        public ProcessDef EmailActivityDef
        {
            get
            {
                return this.BusinessProcessAccessor.EmailActivityDef;
            }
        }

        /// <summary>
        /// Only the first entry of Tos is shown and edited. The getter returns null when there is
        /// no config or no recipients.
        /// </summary>
        public string ToEmail
        {
            get
            {
                // get from business process
                if ((this.EmailActConfig != null) && (this.EmailActConfig.Tos != null) && (this.EmailActConfig.Tos.Count > 0))
                {
                    return this.EmailActConfig.Tos[0];
                }
                return null;
            }
            set
            {
                // set on business process
                if (this.EmailActConfig != null)
                {
                    // This replaces the whole list, so appending a placeholder to ToEmail keeps
                    // only the first recipient.
                    this.EmailActConfig.Tos = new System.Collections.ObjectModel.ObservableCollection<string> { value };
                }
                this.RaisePropertyChanged("ToEmail");
            }
        }

        /// <summary>
        /// Subject, AttachmentName and Body follow the same pattern: each returns null without a
        /// config. Setting one without a config discards the value, but the change notification is
        /// still raised.
        /// </summary>
        public string Subject
        {
            get
            {
                if (this.EmailActConfig != null)
                {
                    return this.EmailActConfig.Subject;
                }
                return null;
            }
            set
            {
                if (this.EmailActConfig != null)
                {
                    this.EmailActConfig.Subject = value;
                }
                this.RaisePropertyChanged("Subject");
            }
        }

        public string AttachmentName
        {
            get
            {
                if (this.EmailActConfig != null)
                {
                    return this.EmailActConfig.AttachmentName;
                }
                return null;
            }
            set
            {
                if (this.EmailActConfig != null)
                {
                    this.EmailActConfig.AttachmentName = value;
                }
                this.RaisePropertyChanged("AttachmentName");
            }
        }

        public string Body
        {
            get
            {
                if (this.EmailActConfig != null)
                {
                    return this.EmailActConfig.Body;
                }
                return null;
            }
            set
            {
                if (this.EmailActConfig != null)
                {
                    this.EmailActConfig.Body = value;
                }
                this.RaisePropertyChanged("Body");
            }
        }

        public bool EmailDocument
        {
            get
            {
                // The getter is true only when the definition and config both exist and the config
                // is enabled.
                return (this.EmailActivityDef != null && this.EmailActConfig != null && this.EmailActConfig.Enabled);
            }

            set
            {
                // Without an email activity definition, nothing changes except that a message box
                // appears. The notification at the end still makes the check box re-read the
                // getter, which then returns false.
                if (this.EmailActivityDef != null)
                {
                    if (value == true)
                    {
                        if (this.EmailActConfig == null)
                        {
                            // A default config is created when none exists. The lines after this
                            // read it back through the accessor, since no local copy is kept.
                            this.BusinessProcessAccessor.AddNewConfig(EmailActConfigFactory.Create(), ProcessType.Email);
                        }
                        // EnabledSpecified is set only here, together with turning Enabled on; the
                        // off path leaves it unchanged.
                        if (this.EmailActConfig.Enabled == false)
                        {
                            this.EmailActConfig.Enabled = true;
                            this.EmailActConfig.EnabledSpecified = true;
                        }
                        // This takes the activity off the clear-on-save list, undoing an earlier
                        // switch-off. PrinterProcessDef is the same business process that the off
                        // path passes as PrinterConfig.BusinessProcess.
                        Locator.CurrentMode.RemoveActivityToBeCleared(PrinterProcessDef, ProcessType.Email);
                    }
                    else
                    {
                        if (this.EmailActConfig != null)
                        {
                            this.EmailActConfig.Enabled = false;
                        }
                        // The email config is queued for clearing on save, and it is null here if
                        // none was ever created.
                        Locator.CurrentMode.AddActivityToBeClearedOnSave(this.PrinterConfig.BusinessProcess, this.BusinessProcessAccessor.EmailActConfig);
                    }
                    // This runs for both values, so the printer process's email activity follows
                    // the check box.
                    Transformer.EnableActivity(this.PrinterConfig, ProcessType.PrinterProcess, ProcessType.Email, value);
                }
                else
                {
                    MessageBox.Show("EmailActivityDef is null.");
                }

                this.RaisePropertyChanged("EmailDocument");
            }
        }
        #endregion
    }
}
