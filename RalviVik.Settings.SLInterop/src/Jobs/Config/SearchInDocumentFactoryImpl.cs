namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SearchInDocumentFactoryImpl {
        
        public virtual SearchInDocument Create() {
            return new SearchInDocument();
        }
    }
}
