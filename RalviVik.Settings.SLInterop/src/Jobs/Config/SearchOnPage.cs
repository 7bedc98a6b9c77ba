namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SearchOnPageFactoryImpl {
        
        public virtual SearchOnPage Create() {
            return new SearchOnPage();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SearchOnPageFactory {

        private static SearchOnPageFactoryImpl implementation;

        static SearchOnPageFactory() {
            implementation = new SearchOnPageFactoryImpl();
        }

        public static SearchOnPageFactoryImpl Implementation {
            get { return implementation; }
            set { implementation = value; }
        }

        public static SearchOnPage Create() {
            return implementation.Create();
        }
    }
}
