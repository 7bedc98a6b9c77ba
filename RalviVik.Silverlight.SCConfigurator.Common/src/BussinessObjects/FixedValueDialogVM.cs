/*
 * Holds the state of one dialog that sets a field's value, on top of the FixedValueEventArgs it is
 * given. The constructor picks which system variables to offer from the field's type, and two
 * index properties drive the dialog's choice between value kinds and its list selection. Each
 * setter raises change notices for the properties derived from it, so bindings re-read IsValid
 * after any edit.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    /// <summary>
    /// View model of the configurator's fixed-value dialogs (date, numeric, text, misc): the field
    /// gets either a fixed value (ValueTypeIndex 1) or a system variable (ValueTypeIndex 0).
    /// The value is kept in the event args the dialog was opened with.
    /// </summary>
    public class FixedValueDialogVM : NotifyPropertyChanged
    {
        /// <summary>
        /// Starts on the fixed-value choice. A systemVarIndex of -1 means no variable is chosen
        /// yet, which SystemVar reads as None.
        /// </summary>
        private int valueTypeIndex = 1;
        private int systemVarIndex = -1;

        public FixedValueDialogVM(FixedValueEventArgs eventArgs, LocalizationHandler languageHandler)
        {
            EventArgs = eventArgs;
            LanguageHandler = languageHandler;
            IsNew = true;
            SystemVars = new ObservableCollection<DWSystemVariableName>();
            // With no field definition, or a field type other than Date, StringA or StringW,
            // SystemVars stays empty. No system variable can then be chosen, and IsValid stays
            // false in dynamic mode.
            if (eventArgs.FieldDef != null)
            {
                switch (eventArgs.FieldDef.DWFieldType)
                {
                    case DWFieldType.Date:
                        SystemVars.Add(DWSystemVariableName.CurrentDate);
                        SystemVars.Add(DWSystemVariableName.CurrentDateTime);
                        break;
                    case DWFieldType.StringA:
                    case DWFieldType.StringW:
                        SystemVars.Add(DWSystemVariableName.CurrentUserShortName);
                        SystemVars.Add(DWSystemVariableName.CurrentUserLongName);
                        SystemVars.Add(DWSystemVariableName.CurrentUserEmail);
                        SystemVars.Add(DWSystemVariableName.Clipboard);
                        break;
                }
            }
        }

        public FixedValueEventArgs EventArgs { get; private set; }

        public LocalizationHandler LanguageHandler { get; private set; }

        public bool IsNew { get; set; }

        public ObservableCollection<DWSystemVariableName> SystemVars { get; private set; }

        /// <summary>
        /// 0: system variable, 1: fixed value.
        /// </summary>
        public int ValueTypeIndex
        {
            get { return valueTypeIndex; }
            set
            {
                // There is no range check: a value other than 0 or 1 makes IsDynamicValue and
                // IsFixedValue both false, and IsValid then judges it as a fixed value.
                valueTypeIndex = value;
                OnPropertyChanged("ValueTypeIndex");
                OnPropertyChanged("IsDynamicValue");
                OnPropertyChanged("IsFixedValue");
                OnPropertyChanged("IsValid");
            }
        }

        public bool IsDynamicValue
        {
            get { return ValueTypeIndex == 0; }
            // Both bool properties write the same index, so setting one to false turns the other
            // true; for example, IsFixedValue = false gives index 0.
            set { ValueTypeIndex = value ? 0 : 1; }
        }

        public bool IsFixedValue
        {
            get { return ValueTypeIndex == 1; }
            set { ValueTypeIndex = value ? 1 : 0; }
        }

        public int SystemVarIndex
        {
            get { return systemVarIndex; }
            set
            {
                systemVarIndex = value;
                OnPropertyChanged("SystemVarIndex");
                OnPropertyChanged("SystemVar");
                OnPropertyChanged("IsValid");
            }
        }

        public DWSystemVariableName SystemVar
        {
            get
            {
                return systemVarIndex >= 0 && systemVarIndex < SystemVars.Count
                           ? SystemVars[systemVarIndex]
                           : DWSystemVariableName.None;
            }
            // IndexOf returns -1 for a variable not in SystemVars, so assigning one that the field
            // type does not offer leaves SystemVar as None.
            set { SystemVarIndex = SystemVars.IndexOf(value); }
        }

        public object Value
        {
            get { return EventArgs.Value; }
            set
            {
                // Writes straight into the event args, so the code that opened the dialog sees the
                // edit without a separate commit step.
                EventArgs.Value = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// A system variable must be chosen; a fixed value must not be empty, and a numeric one
        /// must read as a number.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IsDynamicValue)
                    return SystemVar != DWSystemVariableName.None;
                if (Value == null || string.IsNullOrEmpty(Value.ToString()))
                    return false;
                decimal number;
                // Only numeric fields get a parse check, using decimal.TryParse in the current
                // culture; for example, "abc" fails while "42" passes. Text and date values pass
                // once they are non-empty.
                if (EventArgs.FieldDef != null && EventArgs.FieldDef.DWFieldType == DWFieldType.Numeric)
                    return decimal.TryParse(Value.ToString(), out number);
                return true;
            }
        }
    }
}
