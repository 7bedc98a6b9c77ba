/*
 * Presents one document type as a checkable entry on the import page. Its selection state is not
 * stored here: SelectedForImport reads and edits the white list held by the parent import
 * view-model, so entries for the same type always show the same state.
 */
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Wrappers;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class DocTypeVM : VM
    {
        public DocTypeVM(ImportActVM parentVM, DocType docType, string labelText, bool selected)
        {
            this.parentVM = parentVM;
            this.docType = docType;
            this.labelText = labelText;
            // parentVM must be assigned before this line, because the setter queries the parent's
            // white list. Passing true adds the type to that list as a side effect of
            // construction.
            this.SelectedForImport = selected;
        }

        public DocType DocType
        {
            get { return this.docType; }
        }

        public string LabelText
        {
            get { return this.labelText; }
        }

        public bool SelectedForImport
        {
            get
            {
                return this.parentVM.WhiteListIncludesDocType(this.DocType);
            }
            // Adds or removes only when the requested value differs from the white list, so
            // repeated sets never add twice or remove twice. The change notification is raised in
            // every case, even when nothing changed.
            set
            {
                if (this.parentVM.WhiteListIncludesDocType(this.DocType) && value == false)
                {
                    this.parentVM.RemoveFromWhiteList(this.DocType);
                }
                else if (this.parentVM.WhiteListIncludesDocType(this.DocType) == false)
                {
                    if (value==true)
                        this.parentVM.AddToWhiteList(this.DocType);
                }
               
                RaisePropertyChanged("SelectedForImport");
            }
        }

        private DocType docType;
        private string labelText;
        private ImportActVM parentVM;
    }
}
