namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrintFileFactoryImpl {
        
        public virtual PrintFile Create() {
            return new PrintFile();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrintFileFactory {

        private static PrintFileFactoryImpl implementation;

        static PrintFileFactory() {
            implementation = new PrintFileFactoryImpl();
        }

        public static PrintFileFactoryImpl Implementation {
            get { return implementation; }
            set { implementation = value; }
        }

        public static PrintFile Create() {
            return implementation.Create();
        }
    }
}
