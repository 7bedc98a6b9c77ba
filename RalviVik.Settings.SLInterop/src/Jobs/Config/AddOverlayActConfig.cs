namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AddOverlayActConfigFactoryImpl {
        
        public virtual AddOverlayActConfig Create() {
            return new AddOverlayActConfig();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AddOverlayActConfigFactory {

        private static AddOverlayActConfigFactoryImpl implementation;

        static AddOverlayActConfigFactory() {
            implementation = new AddOverlayActConfigFactoryImpl();
        }

        public static AddOverlayActConfigFactoryImpl Implementation {
            get { return implementation; }
            set { implementation = value; }
        }

        public static AddOverlayActConfig Create() {
            return implementation.Create();
        }
    }
}
