namespace RalviVik.WAFServices.DataContracts.Organization {
    public partial class GlobalDocumentType : DWSetting {
    }
}
