/*
 * Backs a dialog where the user sets a target's value either as a fixed entry (a date, text or
 * number) or as a dynamic system variable picked from a list that depends on the field's target
 * type. The full constructor stores the field, fills the variable list, then loads any existing
 * connection source into either the variable selection or the fixed value. SelectedEntryTypeIndex
 * and IsFixedEntryChecked share one mode flag, and most display properties are derived from that
 * flag and from Field.TargetType. Apply or Cancel records ApplyChanges, closes the attached dialog
 * and hands this instance to the callback, which reads the result from it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.Controls4;
using TextBoxAddins = RalviVik.Silverlight.Controls4.Behaviors.TextBoxAddins;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.Pages;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Jobs.Config;


namespace RalviVik.Printer.Configurator.Popups
{
    public class FixedValueDialogVM:VM
    {

        #region constructors

        /// <summary>
        /// Chains to the basic constructor first, so the callback, IsNew, ValueVM and fixed mode
        /// are set before Field exists. Field must be assigned before InitSysVars and before the
        /// Value setter, because both read Field.TargetType. The list must also be filled before
        /// SystemVarIndex is set, because the index is resolved against it.
        /// </summary>
        public FixedValueDialogVM(IConnectionsVM connectionsVM, System.Action<FixedValueDialogVM> _callback, ValueTargetVM valTarget, bool isNew)
            : this(_callback, valTarget, isNew)
        {
            Field = connectionsVM;
            InitSysVars(Field.TargetType);
            // Index 0 selects the first variable of the freshly filled list, e.g. TODAY for a Date
            // field, so the dynamic selection has a default even when the existing source is a
            // fixed value.
            SystemVarIndex = 0; //init

            // With no existing connection source, the dialog stays in the fixed mode set by the
            // chained constructor, with empty values.
            if ((valTarget != null) && (valTarget.Connection != null) && (valTarget.Connection.Source != null))
            {
                if (valTarget.Connection.Source is DWSystemVariable)
                {
                    //fill in view
                    SelectedEntryTypeIndex = 0;
                    // Setting SystemVar also moves SystemVarIndex to the matching list position; a
                    // name that is not in this type's list ends as NONE.
                    SystemVar = (valTarget.Connection.Source as DWSystemVariable).Name;
                }
                else //not a SysVar
                {
                    SelectedEntryTypeIndex = 1; //FixedValue
                    // Field types not handled here leave both DateValue and Value unset while the
                    // dialog is in fixed mode.
                    switch (Field.TargetType)
                    {
                        case DWFieldType.Date:
                            {
                                DateValue = ((DateValue)this.ValueVM.Connection.Source).Value;
                                break;
                            }
                        case DWFieldType.String:
                        case DWFieldType.Memo:
                        case DWFieldType.MemoDB:
                            {
                                // Goes through the Value setter, so for String fields a stored
                                // text longer than Field.MaxLength is truncated.
                                Value = ((StringValue)this.ValueVM.Connection.Source).Value;
                                break;
                            }
                        case DWFieldType.Decimal:
                            {
                                Value = ((NumericValue)this.ValueVM.Connection.Source).Value;
                                break;
                            }
                    }
                }
            }

        }
        #endregion constructors

        /// <summary>
        /// Backing list for SystemVars; InitSysVars clears and refills this same instance in place.
        /// </summary>
        private ObservableCollection<DWSystemVariableName> systemVars = new ObservableCollection<DWSystemVariableName>();

        DateTime? dateValue = null;
        /// <summary>
        /// Invoked by both commands after the dialog is closed; the receiver reads ApplyChanges to
        /// tell Apply from Cancel.
        /// </summary>
        private Action<FixedValueDialogVM> Callback;
        public RelayCommand ApplyClick{ get; private set;}
        public RelayCommand CancelClick { get; private set; }

        /// <summary>
        /// Starts in fixed mode (index 1). When this constructor is used directly, Field stays null
        /// and SystemVars stays empty; only the full constructor sets them.
        /// </summary>
        public FixedValueDialogVM( Action<FixedValueDialogVM> _callback, ValueTargetVM valTarget, bool isNew)
        {
            Callback = _callback;
            IsNew = isNew;
            ValueVM = valTarget;
            SelectedEntryTypeIndex = 1;
        }

        /// <summary>
        /// Date fields get four date variables and String and MemoDB fields get eight user and
        /// machine variables. Every other type, including Memo and Decimal, ends with the single
        /// NONE entry, so the combobox is never empty.
        /// </summary>
        private void InitSysVars(DWFieldType dwFieldType)
        {
            #region fill systemVars

            SystemVars.Clear();
            switch (dwFieldType)
            {
                case DWFieldType.Date:
                    {
                        SystemVars.Add(DWSystemVariableName.TODAY);
                        SystemVars.Add(DWSystemVariableName.YESTERDAY);
                        SystemVars.Add(DWSystemVariableName.MONTH_START);
                        SystemVars.Add(DWSystemVariableName.MONTH_END);
                        break;
                    }
                case DWFieldType.String:
                case DWFieldType.MemoDB:
                    {
                        SystemVars.Add(DWSystemVariableName.MY_USER_NAME);
                        SystemVars.Add(DWSystemVariableName.MY_USER_FIRST_NAME);
                        SystemVars.Add(DWSystemVariableName.MY_USER_LAST_NAME);
                        SystemVars.Add(DWSystemVariableName.MACHINE_NAME);
                        SystemVars.Add(DWSystemVariableName.MY_ORGANIZATION);
                        SystemVars.Add(DWSystemVariableName.MY_POSITION);
                        SystemVars.Add(DWSystemVariableName.MY_DEPARTMENT);
                        SystemVars.Add(DWSystemVariableName.MY_EMAIL_ADDRESS);
                        break;
                    }
            }
            //add empty element
            if (SystemVars.Count < 1)
            {
                SystemVars.Add(DWSystemVariableName.NONE);
            }
            #endregion fill systemVars
        }

        /// <summary>
        /// Matches by the enum names' text and returns the first matching position, or -1 when the
        /// name is absent, e.g. NONE in the Date list.
        /// </summary>
        private int GetSystemVarIndex(DWSystemVariableName varName)
        {
            int idx = -1;
            for (int i = 0; i < SystemVars.Count; i++)
            {
                if (SystemVars[i].ToString().Equals(varName.ToString()))
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }



        public object DialogHelpTopic
        {
            get
            {
                // Chooses the printer or the import help topic from the current mode's original
                // source type.
                if (Locator.CurrentMode.OriginalSourceType == DocumentSourceType.Printer)
                {
                    return WebClientSettings.Help.Topics.PrinterConfigurator_PredefinedEntry;
                }
                else
                {
                    return WebClientSettings.Help.Topics.ImportConfigurator_PredefinedEntry;
                }
            }
        }

        #region dialog specific properties

        string dialogTitle;
        public string DialogTitle
        {
            get
            {
                return dialogTitle;
            }
            set
            {
                dialogTitle = value;
            }
        }

        public bool IsNew { get; private set; }

        /// <summary>
        /// ViewModel from FieldVM when constructed by VM of FieldVM.
        /// </summary>
        public ValueTargetVM ValueVM { get;private set;}

        /// <summary>
        /// determine if dynamic value is selected
        /// </summary>
        public bool IsDynamic {
            get
            {
                // Index 0 means dynamic and 1 means fixed, as mapped by SelectedEntryTypeIndex.
                return SelectedEntryTypeIndex == 0;
            }
        }

        #endregion dialog specific properties

        /// <summary>
        /// Set to true only by ApplyClick and to false by CancelClick, in both cases before the
        /// callback runs.
        /// </summary>
        public bool ApplyChanges { get; private set; }

        /// <summary>
        /// Back-reference used only to close the window; CloseDialog skips it when null.
        /// </summary>
        public FixedValueDialog Dialog { get; set; }


        #region properties

        public const string IsDynamicPropertyName = "IsDynamic";

        public const string FieldPropertyName = "Field";

        /// <summary>
        /// ViewModel from DWField containing meta information.
        /// </summary>
        IConnectionsVM field;
        public IConnectionsVM Field
        {
            get
            {
                return field;
            }
            set
            {
                // This is a reference comparison, so assigning the same instance raises no
                // notification.
                if (field == value)
                {
                    return;
                }
                field = value;
                RaisePropertyChanged(FieldPropertyName);
            }
        }

        public const string SystemVarPropertyName = "SystemVar";

        DWSystemVariableName systemVar;
        /// <summary>
        /// value of he binding.
        /// </summary>
        public DWSystemVariableName SystemVar
        {
            get
            {
                return systemVar;
            }
            set
            {
                // This early return ends the mutual update with SystemVarIndex: the index setter
                // writes SystemVar back with the same value and stops here.
                if (systemVar == value)
                {
                    return;
                }
                systemVar = value;
                // Example: setting TODAY on a Date list finds index 0; the index setter writes
                // TODAY back, returns early, and systemVarIndex becomes 0. A name not in the list
                // gives -1, and that index's setter replaces systemVar with NONE. The pair then
                // ends as NONE with index -1, or index 0 in lists that hold NONE.
                SystemVarIndex = GetSystemVarIndex(systemVar);
                RaisePropertyChanged(SystemVarPropertyName);
            }
        }

        public const string SystemVarIndexPropertyName = "SystemVarIndex";

        int systemVarIndex;
        /// <summary>
        /// binding to combobox  systemVars
        /// </summary>
        public int SystemVarIndex
        {
            get
            {
                return systemVarIndex;
            }
            set
            {
                // Out-of-range values, including -1 from GetSystemVarIndex, select NONE, while the
                // raw index is still stored below.
                if (value >= 0 && value < SystemVars.Count)
                {
                    SystemVar = SystemVars[value];
                }
                else
                {
                    SystemVar = DWSystemVariableName.NONE;
                }
                // Notifies only on a real index change, although SystemVar above may already have
                // changed and raised its own notification.
                if ( systemVarIndex != value)
                {
                    systemVarIndex = value;
                    RaisePropertyChanged(SystemVarIndexPropertyName);
                }
            }
        }


        public const string SystemVarsPropertyName = "SystemVars";

        public ObservableCollection<DWSystemVariableName> SystemVars
        {
            get
            {
                return systemVars;
            }

            set
            {
                if (systemVars == value)
                {
                    return;
                }
                systemVars = value;
                RaisePropertyChanged(SystemVarsPropertyName);
            }
        }

        public const string DateValuePropertyName = "DateValue";

        public DateTime? DateValue
        {
            get
            {
                return dateValue;
            }

            set
            {
                // Nullable comparison: the values are equal when both are null or both hold the
                // same DateTime.
                if (dateValue == value)
                {
                    return;
                }
                
                dateValue = value;
                RaisePropertyChanged(DateValuePropertyName);
            }
        }

        public const string ValuePropertyName = "Value";

        object val;
        public object Value
        {
            get
            {
                // In fixed mode the stored value is returned as is, except that float values are
                // formatted as text for display.
                if (this.IsFixedEntryChecked)
                {
                    if (val is float)
                    {
                        float value = (float)val;
                        // A negative digit count falls back to the default float formatting.
                        if (Field.DigitsAfterDecimalPoint < 0)
                        {
                            return value.ToString();
                        }
                        // Example: DigitsAfterDecimalPoint 2 gives the format N2, so 1234.5f shows
                        // as 1,234.50 under an English culture's separators.
                        string format = "N" + Field.DigitsAfterDecimalPoint.ToString();
                        return value.ToString(format);
                    }
                    else //it is string(=field.MemoryDB) or null(=field.date)
                    {
                        return val;
                    }
                }
                else
                {
                    // In dynamic mode the value is the selected system variable, or NONE when the
                    // index is out of range.
                    return (SystemVarIndex >= 0 && SystemVarIndex < SystemVars.Count) ? SystemVars[SystemVarIndex] : DWSystemVariableName.NONE;
                }
            }

            set
            {
                // Only String fields are length-checked here; other field types store the value
                // unchanged.
                if (Field.TargetType == DWFieldType.String)
                {
                    //to asure we do not get warning again if we paste too long text from e.g. 
                    //a mail body we will truncate it before.
                    if (value != null && value is string)
                    {
                        string checkMax = (string)value;
                        int maxLen = Field.MaxLength; // String maxLength

                        if (Field.TargetType == DWFieldType.MemoDB)
                        { //MEMOTABLE
                            maxLen = 1280;
                        }
                        if (Field.TargetType == DWFieldType.Memo)
                        { //Long text
                            maxLen = 65536;
                        }

                        // A MaxLength of 0 or less means no limit. Example: with MaxLength 10, a
                        // pasted 25-character text keeps only its first 10 characters.
                        if (maxLen > 0 && checkMax.Length > maxLen)
                        {
                            value = checkMax.Substring(0, maxLen);
                        }
                       
                       
                    }
                }
                // Objects are compared by reference, so equal text held in a different string
                // instance still counts as a change and raises a notification.
                if (val == value)
                {
                    return;
                }
                else
                {
                    val = value;
                    RaisePropertyChanged(ValuePropertyName);
                }

               
            }
        }

        public TextBoxAddins.DigitFilterType FilterOptions
        {
            get 
            {
                // Decimal fields use the decimal digit filter; all other types accept unrestricted
                // input.
                if (Field.TargetType == DWFieldType.Decimal)
                {
                    return TextBoxAddins.DigitFilterType.Decimal;
                }
                else
                {
                    return TextBoxAddins.DigitFilterType.Unrestricted;
                }
            }
        }

        public const string SelectedEntryTypeIndexPropertyName = "SelectedEntryTypeIndex";

        /// <summary>
        /// The getter maps the mode flag to 1 for fixed and 0 for dynamic.
        /// </summary>
        public int SelectedEntryTypeIndex
        {
            get
            {
                if (IsFixedEntryChecked)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                // Values other than 0 and 1 leave the mode unchanged but still raise all the
                // notifications below.
                if (value == 1)
                {
                    IsFixedEntryChecked = true;
                }
                else if (value == 0)
                {
                    IsFixedEntryChecked = false;
                }
                // Raised unconditionally, so bindings refresh even when IsFixedEntryChecked did
                // not change and therefore raised nothing itself.
                RaisePropertyChanged(SelectedEntryTypeIndexPropertyName);
                RaisePropertyChanged(EnterKeywordsHintVisibilityPropertyName);
                RaisePropertyChanged(IsDynamicPropertyName);
                RaisePropertyChanged(DynamicValueVisibilityPropertyName);
                RaisePropertyChanged(FixedValueVisibilityPropertyName);
                RaisePropertyChanged(ValuePropertyName);
            }
        }

        public int TextBoxMaxLength
        {
            get
            {
                // 0 is returned for unlimited String fields and for non-text types; a TextBox
                // treats a MaxLength of 0 as no limit.
                int maxLenth = 0;

                switch (Field.TargetType)
                {
                    case DWFieldType.String:
                        {
                            if (Field.MaxLength > 0) //-1 would be unlimited
                            {
                                maxLenth = Field.MaxLength;
                            }
                            break;
                        }
                    case DWFieldType.Memo:
                        {
                            // Memo allows 65536 characters and MemoDB 1280, regardless of
                            // Field.MaxLength.
                            maxLenth = 65536;
                            break;
                        }
                    case DWFieldType.MemoDB:
                        {
                            maxLenth = 1280;
                            break;
                        }
                }
    
                return maxLenth;
            }
        }

        public int TextBoxHeight
        {
            get
            {
                // The single-line height of 23 also applies when Field is null; only Memo and
                // MemoDB get 69.
                int height = 23;
                if (Field != null)
                {
                    switch (Field.TargetType)
                    {
                        case DWFieldType.Memo:
                        case DWFieldType.MemoDB:
                            height = 69;
                            break;
                    }
                }
                return height;
            }
        }

        public bool TextBoxIsMultiLine
        {
            get
            {
                bool isMultiLine = false;
                if (Field != null)
                {
                    switch (Field.TargetType)
                    {
                        case DWFieldType.Memo:
                        case DWFieldType.MemoDB:
                            {
                                isMultiLine = true;
                                break;
                            }
                    }
                }
                return isMultiLine;
            }
        }

        public System.Windows.TextWrapping TextBoxWrapping
        {
            get
            {
                System.Windows.TextWrapping txtWrapMode = System.Windows.TextWrapping.NoWrap;
                if (Field != null)
                {
                    switch (Field.TargetType)
                    {
                        // Only Memo wraps; MemoDB is multi-line but does not wrap.
                        case DWFieldType.Memo:
                            {
                                txtWrapMode = System.Windows.TextWrapping.Wrap;
                                break;
                            }
                    }
                }
                return txtWrapMode;
            }
        }

        public Visibility EnterKeywordsHintVisibility
        {
            get
            {
                Visibility hintVisibility = Visibility.Collapsed;
                if (Field != null)
                {
                    // The keywords hint shows only for MemoDB fields in fixed mode.
                    if (Field.TargetType == DWFieldType.MemoDB && !IsDynamic)
                    {
                        hintVisibility = Visibility.Visible;
                    }
                }
                return hintVisibility;
            }
        }

        #endregion properties

        #region commands

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            // The order is flag, then close, then callback, so the receiver sees the final
            // ApplyChanges with the window already closed.
            ApplyClick = new RelayCommand(() =>
                {
                    ApplyChanges = true;
                    CloseDialog();
                    Callback.Invoke(this);
                });

            // Cancel leaves the entered values in place; ApplyChanges set to false is what
            // distinguishes it for the callback.
            CancelClick = new RelayCommand(() =>
                {
                    ApplyChanges = false;
                    CloseDialog();
                    Callback.Invoke(this);
                });
        }

        #endregion commands

        private void CloseDialog()
        {
            if (Dialog != null)
            {
                Dialog.Close();
            }
        }

        #region edit mode

        public string FixedEntryLabel
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_ValueTargetType_FixedValue");
            }
        }

        public string DynamicEntryLabel
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_ValueTargetType_DynamicValue");
            }
        }

        // Visibilities

        public const string EnterKeywordsHintVisibilityPropertyName = "EnterKeywordsHintVisibility";

        public const string DynamicValueVisibilityPropertyName = "DynamicValueVisibility";

        public Visibility DynamicValueVisibility
        {
            get
            {
                if (IsDynamic)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public const string FixedValueVisibilityPropertyName = "FixedValueVisibility";

        public Visibility FixedValueVisibility
        {
            get
            {
                if (IsDynamic)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public const string IsFixedEntryCheckedPropertyName = "IsFixedEntryChecked";

        bool isFixedEntryChecked;

        public bool IsFixedEntryChecked
        {
            get
            {
                return isFixedEntryChecked;
            }

            set
            {
                // True only when the new value differs from the stored one, so repeated
                // assignments of the same value raise nothing.
                if ((value == true) && !isFixedEntryChecked || (value == false) && isFixedEntryChecked)
                {
                    isFixedEntryChecked = value;

                    // Raises every property derived from the mode, including Value, whose getter
                    // switches between the fixed value and the system variable.
                    RaisePropertyChanged(IsFixedEntryCheckedPropertyName);
                    RaisePropertyChanged(IsDynamicEntryCheckedPropertyName);
                    RaisePropertyChanged(SelectedEntryTypeIndexPropertyName);
                    RaisePropertyChanged(EnterKeywordsHintVisibilityPropertyName);
                    RaisePropertyChanged(IsDynamicPropertyName);
                    RaisePropertyChanged(DynamicValueVisibilityPropertyName);
                    RaisePropertyChanged(FixedValueVisibilityPropertyName);
                    RaisePropertyChanged(ValuePropertyName);
                }
            }
        }

        public const string IsDynamicEntryCheckedPropertyName = "IsDynamicEntryChecked";

        public bool IsDynamicEntryChecked
        {
            get
            {
                // Always the inverse of IsFixedEntryChecked, and notified from that property's
                // setter.
                return !IsFixedEntryChecked;
            }
        }

        #endregion edit mode
    }
}
