using GalaSoft.MvvmLight;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using System.Windows.Controls;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    /// <summary>
    /// Base for editor elements that sit on a page. It keeps the 0-based page position and the page
    /// total so a 1-based page number can be shown in the current counting order.
    /// </summary>
    public abstract class ElementBaseM : ViewModelBase
    {
        public const string PageIndexPropertyName = "PageIndex";

        #region private stuff

        private uint _currentPageIndex;
        private uint _totalPageCount;

        #endregion
        
        /// <summary>
        /// Does nothing here. Subclasses raise change notifications for every bound property so the
        /// UI re-reads all values, for example after the underlying definition is replaced.
        /// </summary>
        public virtual void RaiseAllPropertiesChanged() { }

        #region properties

        /// <summary>
        /// Gets or sets the CurrentPageIndex property.
        /// 
        /// ATTENTION: This is 0-based - have to use the PageIndex property for the User
        /// </summary>
        public uint CurrentPageIndex
        {
            get { return _currentPageIndex; }
            set
            {
                // this sets the actual page index (for anchors this is the annotation page)
                _currentPageIndex = value;

                // this notifies the UI that it has to update the binding of PageIndex
                RaisePropertyChanged(PageIndexPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the TotalPageCount property.
        /// </summary>
        public uint TotalPageCount
        {
            get { return _totalPageCount; }
            set
            {
                // PageIndex depends on the total only when counting from the end, so a change must
                // refresh that binding as well.
                _totalPageCount = value;
                RaisePropertyChanged(PageIndexPropertyName);
            }
        }


        /// <summary>
        /// Gets the PageIndex property.  
        /// This observable property indicates the annotation page on which the 
        /// cfgelement lies on.
        /// 
        /// ATTENTION: This is 1-based and dependand on the first page of the document or "page counting"
        /// </summary>
        public uint PageIndex
        {
            get
            {
                switch (CountedState)
                {
                    case PageOrderType.FromStart:
                        return CurrentPageIndex + 1;
                    case PageOrderType.FromEnd:
                        // When counting from the end, the last page is 1. For example, with 5
                        // pages and 0-based index 1 this gives 4. This uint subtraction wraps
                        // around if CurrentPageIndex is greater than or equal to TotalPageCount.
                        return (TotalPageCount - CurrentPageIndex);
                    default:
                        return CurrentPageIndex + 1;
                }
            }
        }

        #endregion

        /// <summary>
        /// Elements without a counting order always count from the start. The empty setter ignores
        /// assignments so a binding can still write to this property.
        /// </summary>
        public virtual PageOrderType CountedState
        {
            get { return PageOrderType.FromStart; }
            set { }
        }
    }
}
