/*
 * Drives a dialog for picking either a field from the field items (tab 0) or an item from the XML
 * tree (tab 1). Both collections are wrapped in child view models, whose SelectedItem changes
 * refresh whether Apply is allowed. The tab index decides the title, the instruction and the Apply
 * rule. Closing calls the caller's callback with the result and this view model, from which
 * SelectedField or SelectedItem can be read, then raises Closing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.ViewModel.Metadata;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public class SelectFieldDialogVM : ViewModelBase
    {
        private Action<MessageBoxResult, SelectFieldDialogVM> closeCallback;
        private XmlTargetVM xmlTargetVM;
        private FieldItemsVM fieldItemsVM;
        /// <summary>
        /// 0 is the fields tab and 1 the XML tab; any other value gives an empty title and
        /// instruction and disables Apply.
        /// </summary>
        private int selectedTabIndex;
        private ObservableCollection<ItemVM> xmlItems;
        private ObservableCollection<FieldVM> fieldItems;

        /// <summary>
        /// Raised after the callback, so the window closes once the caller has read the selection.
        /// </summary>
        public event Action Closing;

        /// <summary>
        /// xmlItems may be null; IsXmlItemsTabEnabled then reports the XML tab as disabled.
        /// </summary>
        public SelectFieldDialogVM(ObservableCollection<ItemVM> xmlItems,
                                    ObservableCollection<FieldVM> fieldItems,
                                    string target,
                                    Action<MessageBoxResult, SelectFieldDialogVM> callback)
        {
            this.xmlItems = xmlItems;
            this.fieldItems = fieldItems;
            this.Target = target;
            this.xmlTargetVM = new XmlTargetVM(this.xmlItems, null);
            // Both child view models report to the same handler, so a selection change in either
            // one refreshes Apply.
            this.xmlTargetVM.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyChanged);
            
            this.fieldItemsVM = new FieldItemsVM(this.fieldItems, null);
            this.fieldItemsVM.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyChanged);
            
            this.closeCallback = callback;
            this.ButtonApplyClick = new RelayCommand(() => {RaiseDialogClosedEvent(MessageBoxResult.OK); }, this.CanApply);
            this.ButtonCancelClick = new RelayCommand(() => {RaiseDialogClosedEvent(MessageBoxResult.Cancel); });
            // Enter and Escape go through the same close path as the buttons, and Enter, like
            // Apply, reports OK only when CanApply allows it.
            this.KeyUp = new RelayCommand<KeyEventArgs>((e) => {
                    if(e.Key == Key.Enter && this.CanApply()) 
                        RaiseDialogClosedEvent(MessageBoxResult.OK); 
                    else if(e.Key == Key.Escape)
                        RaiseDialogClosedEvent(MessageBoxResult.Cancel);
                }
            );
        }
        
        /// <summary>
        /// On the fields tab Apply is always allowed; on the XML tab it needs a selected XML item.
        /// </summary>
        private bool CanApply()
        {
            return this.SelectedTabIndex == 0 || (this.SelectedTabIndex == 1 && this.XmlTargetVM.SelectedItem != null);
        }

        /// <summary>
        /// Only "SelectedItem" changes affect Apply; other property names are ignored.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "SelectedItem")
            {
                ButtonApplyClick.RaiseCanExecuteChanged();
            }
        }

        public XmlTargetVM XmlTargetVM
        {
            get
            {
                return this.xmlTargetVM;
            }
        }

        public FieldItemsVM FieldItemsVM
        {
            get
            {
                return this.fieldItemsVM;
            }
        }

        public string Target{ get; set; }

        /// <summary>
        /// Only a real change notifies, because the title, the instruction and the Apply state all
        /// depend on the tab index.
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return this.selectedTabIndex;
            }
            set
            {
                if (this.selectedTabIndex != value)
                {
                    this.selectedTabIndex = value;
                    RaisePropertyChanged("SelectedTabIndex");
                    RaisePropertyChanged("DialogTitle");
                    RaisePropertyChanged("MainInstruction");
                    
                    this.ButtonApplyClick.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Picks the title by tab index; any index other than 0 or 1 yields an empty string.
        /// </summary>
        public string DialogTitle
        {
            get
            {
                string title = String.Empty;
                if(this.SelectedTabIndex == 0)
                {
                    title = App.Instance.Localization.GetLocalizedString("DWPC_SelectFieldDlg_TitleFields");
                }
                else if(this.SelectedTabIndex == 1)
                {
                    title = App.Instance.Localization.GetLocalizedString("DWPC_SelectFieldDlg_TitleXmlItems");
                }
                return title;
            }
        }

        public string MainInstruction
        {
            get
            {
                string Instruct = String.Empty;
                if(this.SelectedTabIndex == 0)
                {
                    Instruct = App.Instance.Localization.GetLocalizedString("DWPC_SelectFieldDlg_MainInstruction_Fields");
                }
                else if(this.SelectedTabIndex == 1)
                {
                    Instruct = App.Instance.Localization.GetLocalizedString("DWPC_SelectFieldDlg_MainInstruction_XmlItems");
                }
                return Instruct;
            }
        }

        public bool IsFieldsTabEnabled
        {
            get
            {
                return true; 
            }
        }

        /// <summary>
        /// The XML tab is offered only when an XML item collection was passed in.
        /// </summary>
        public bool IsXmlItemsTabEnabled
        {
            get
            {
                return (this.xmlItems != null);
            }
        }

        public ObservableCollection<ItemVM> XmlItems
        {
            get
            {
                return this.xmlItems;
            }
        }

        public ObservableCollection<FieldVM> FieldItems
        {
            get
            {
                return this.fieldItems;
            }
        }
        
		public RelayCommand ButtonApplyClick { get; set; }

		public RelayCommand ButtonCancelClick { get; set; }

		public RelayCommand<KeyEventArgs> KeyUp { get; set; }

        /// <summary>
        /// Either step is skipped when nothing is attached, so a dialog without a callback still
        /// closes through Closing.
        /// </summary>
        private void RaiseDialogClosedEvent(MessageBoxResult mBoxResult)
        {
            if (this.closeCallback != null)
            {
                closeCallback(mBoxResult, this);
            }
            if (this.Closing != null)
            {
                this.Closing();
            }
        }
        
        /// <summary>
        /// Both selection properties read the child view models at call time. Apply on the fields
        /// tab does not check that a field is selected before the callback runs.
        /// </summary>
        public FieldVM SelectedField
        {
            get { return this.fieldItemsVM.SelectedItem; }
        }

        public ItemVM SelectedItem
        {
            get { return this.xmlTargetVM.SelectedItem; }
        }
    }
}
