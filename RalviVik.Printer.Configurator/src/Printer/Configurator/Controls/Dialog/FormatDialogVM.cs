/*
 * Shared base for format dialogs, covering culture selection, Apply/Cancel handling and the close
 * sequence. Setting CurrentCultureIndex notifies the view and calls the overridable
 * OnCultureChanged, through which derived dialogs react to a new culture. Apply, Cancel and the
 * Enter and Escape keys all go through RaiseDialogClosedEvent, which calls the caller's callback
 * with the result and this view model, then raises Closing. GetParsedValue and
 * CreateFormatDescription return empty defaults that derived dialogs override.
 */
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Globalization;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.Common;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public abstract class FormatDialogVM : ViewModelBase
    {
        /// <summary>
        /// Starts at 0, so the first culture in the list is current until something sets the index.
        /// </summary>
        private int m_CurrentCultureIndex;
        /// <summary>
        /// Receives the result and this dialog when it closes; it may be null, in which case only
        /// Closing is raised.
        /// </summary>
        private Action<MessageBoxResult, FormatDialogVM> closeCallback;
        private SubstringEditorVM substringEditorVM;
        private BulkObservableCollection<CultureWrapper> m_Cultures;
        public RelayCommand ButtonApplyClick { get; set; }
        public RelayCommand ButtonCancelClick { get; set; }
        public RelayCommand<KeyEventArgs> KeyUp { get; set; }
        public ValueTargetVM TargetVM { get; internal set; }
        internal string RecognizedText { get; set; }

        /// <summary>
        /// Raised after the callback, so the window closes once the caller has applied the format.
        /// </summary>
        public event Action Closing;
    
        public FormatDialogVM(ValueTargetVM targetVM, SubstringEditorVM substringEditorVM, Action<MessageBoxResult, FormatDialogVM> callback)
        {
            this.closeCallback = callback;
            this.TargetVM = targetVM;
            this.substringEditorVM = substringEditorVM;
            this.ButtonApplyClick = new RelayCommand(() => {RaiseDialogClosedEvent(MessageBoxResult.OK); });
            this.ButtonCancelClick = new RelayCommand(() => { RaiseDialogClosedEvent(MessageBoxResult.Cancel); });
            // Enter acts as Apply and Escape as Cancel; every other key does nothing.
            this.KeyUp = new RelayCommand<KeyEventArgs>((e) => {
                    if(e.Key == Key.Enter) 
                        RaiseDialogClosedEvent(MessageBoxResult.OK); 
                    else if(e.Key == Key.Escape)
                        RaiseDialogClosedEvent(MessageBoxResult.Cancel);
                } 
            );
        }

        public SubstringEditorVM SubstringEditorVM
        {
            get
            {
                return substringEditorVM;
            }
        }

        /// <summary>
        /// Built on first use as a new collection filled from the list registered in SimpleIoc. A
        /// derived dialog can therefore insert entries without changing the registered list.
        /// </summary>
        public BulkObservableCollection<CultureWrapper> Cultures
        {
            get
            {
                if (m_Cultures == null)
                {
                    m_Cultures = new BulkObservableCollection<CultureWrapper>();
                    m_Cultures.AddRange(GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<BulkObservableCollection<CultureWrapper>>());
                }
                return m_Cultures;
            }
        }

        /// <summary>
        /// Builds a new list on each read, in the same order as Cultures, so positions match
        /// CurrentCultureIndex. An entry with an empty culture name shows the localized
        /// custom-format label instead of its name.
        /// </summary>
        public ObservableCollection<string> CultureNames
        {
            get
            {
                ObservableCollection<string> names = new ObservableCollection<string>();
                foreach (CultureWrapper cult in this.Cultures)
                {
                    if (string.IsNullOrEmpty(cult.Culture.Name))
                    {
                        names.Add(RalviVik.Printer.Configurator.App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_CustomDateFormat"));
                    }
                    else
                    {
                        names.Add(cult.Name);
                    }
                }
                return names;
            }
        }
  
        private void RaiseDialogClosedEvent(MessageBoxResult mBoxResult)
        {
            if (this.closeCallback != null)
            {
                closeCallback(mBoxResult , this);
            }
            if (this.Closing != null)
            {
                this.Closing();
            }
        }

        internal virtual string GetParsedValue()
        {
            return string.Empty;
        }

        internal virtual object CreateFormatDescription()
        {
            return null;
        }

        /// <summary>
        /// Selects the first culture whose Name equals the given culture's name. With no match the
        /// index stays unchanged and OnCultureChanged is not called.
        /// </summary>
        internal void SetCurrentCulture(CultureInfo cultureInfo)
        {
            for (int i = 0; i < this.Cultures.Count; i++)
            {
                if (this.Cultures[i].Name.Equals(cultureInfo.Name))
                {
                    this.CurrentCultureIndex  = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Matches against ShortName. Null or empty input is ignored; "Custom" becomes an empty
        /// string, so it selects the entry whose short name is empty, if there is one.
        /// </summary>
        internal void SetCurrentCulture(string cultureInfo)
        {
            if (string.IsNullOrEmpty(cultureInfo))
            {
                return;
            }
            if (cultureInfo.Equals("Custom"))
            {
                cultureInfo = string.Empty;
            }
            for (int i = 0; i < this.Cultures.Count; i++)
            {
                if (this.Cultures[i].ShortName.Equals(cultureInfo))
                {
                    this.CurrentCultureIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Falls back to a new en-US culture when the index is negative or the list is empty.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get
            {
                if (this.CurrentCultureIndex > -1 && this.Cultures != null && this.Cultures.Count > 0)
                {
                    return this.Cultures[CurrentCultureIndex].Culture;                   
                }
                return new CultureInfo("en-US");             
            }
        }

        /// <summary>
        /// Uses the same fallback rule as CurrentCulture, returning a wrapper built from an empty
        /// string.
        /// </summary>
        public CultureWrapper CurrentCultureWrapper
        {
            get
            {
                if (this.CurrentCultureIndex > -1 && this.Cultures != null && this.Cultures.Count > 0)
                {
                    return this.Cultures[CurrentCultureIndex];
                }
                return new CultureWrapper("");
            }
        }
        
        /// <summary>
        /// Each set notifies the view and calls OnCultureChanged, even when the value has not
        /// changed.
        /// </summary>
        public int CurrentCultureIndex
        {
            get { return m_CurrentCultureIndex; } 
            set 
            { 
                m_CurrentCultureIndex =  value; 
                RaisePropertyChanged("CurrentCultureIndex"); 
                RaisePropertyChanged("CurrentCulture");

                OnCultureChanged();
            } 
        }

        /// <summary>
        /// Hook for derived dialogs; the base does nothing.
        /// </summary>
        protected virtual void OnCultureChanged()
        {
        }
    }
}
