namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class OverlayFactoryImpl {
        
        public virtual Overlay Create() {
            return new Overlay();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class OverlayFactory {

        private static OverlayFactoryImpl implementation;

        static OverlayFactory() {
            implementation = new OverlayFactoryImpl();
        }

        public static OverlayFactoryImpl Implementation {
            get { return implementation; }
            set { implementation = value; }
        }

        public static Overlay Create() {
            return implementation.Create();
        }
    }
}
