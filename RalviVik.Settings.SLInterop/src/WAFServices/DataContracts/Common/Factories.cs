namespace RalviVik.WAFServices.DataContracts.Common
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class KeyDefFactoryImpl {
        
        public virtual KeyDef Create() {
            return new KeyDef();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class KeyDefFactory {
        
        private static KeyDefFactoryImpl implementation;
        
        static KeyDefFactory() {
            implementation = new KeyDefFactoryImpl();
        }
        
        public static KeyDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static KeyDef Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DWPointFactoryImpl {
        
        public virtual DWPoint Create() {
            return new DWPoint();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DWPointFactory {
        
        private static DWPointFactoryImpl implementation;
        
        static DWPointFactory() {
            implementation = new DWPointFactoryImpl();
        }
        
        public static DWPointFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DWPoint Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DWImageFactoryImpl {
        
        public virtual DWImage Create() {
            return new DWImage();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DWImageFactory {
        
        private static DWImageFactoryImpl implementation;
        
        static DWImageFactory() {
            implementation = new DWImageFactoryImpl();
        }
        
        public static DWImageFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DWImage Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ProcessInformationFactoryImpl {
        
        public virtual ProcessInformation Create() {
            return new ProcessInformation();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ProcessInformationFactory {
        
        private static ProcessInformationFactoryImpl implementation;
        
        static ProcessInformationFactory() {
            implementation = new ProcessInformationFactoryImpl();
        }
        
        public static ProcessInformationFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ProcessInformation Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class KeyValuePairFactoryImpl {
        
        public virtual KeyValuePair Create() {
            return new KeyValuePair();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class KeyValuePairFactory {
        
        private static KeyValuePairFactoryImpl implementation;
        
        static KeyValuePairFactory() {
            implementation = new KeyValuePairFactoryImpl();
        }
        
        public static KeyValuePairFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static KeyValuePair Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MeasuredRectangleFactoryImpl {
        
        public virtual MeasuredRectangle Create() {
            return new MeasuredRectangle();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MeasuredRectangleFactory {
        
        private static MeasuredRectangleFactoryImpl implementation;
        
        static MeasuredRectangleFactory() {
            implementation = new MeasuredRectangleFactoryImpl();
        }
        
        public static MeasuredRectangleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MeasuredRectangle Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DWRectangleFactoryImpl {
        
        public virtual DWRectangle Create() {
            return new DWRectangle();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DWRectangleFactory {
        
        private static DWRectangleFactoryImpl implementation;
        
        static DWRectangleFactory() {
            implementation = new DWRectangleFactoryImpl();
        }
        
        public static DWRectangleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DWRectangle Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class EmbeddedFileFactoryImpl {
        
        public virtual EmbeddedFile Create() {
            return new EmbeddedFile();
        }
    }
}
