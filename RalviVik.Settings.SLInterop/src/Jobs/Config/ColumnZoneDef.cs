namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ColumnZoneDefFactoryImpl {
        
        public virtual ColumnZoneDef Create() {
            return new ColumnZoneDef();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnZoneDefFactory {

        private static ColumnZoneDefFactoryImpl implementation;

        static ColumnZoneDefFactory() {
            implementation = new ColumnZoneDefFactoryImpl();
        }

        public static ColumnZoneDefFactoryImpl Implementation {
            get { return implementation; }
            set { implementation = value; }
        }

        public static ColumnZoneDef Create() {
            return implementation.Create();
        }
    }
}
