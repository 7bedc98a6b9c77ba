namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateVariableRuleFactory {
        
        private static DateVariableRuleFactoryImpl implementation;
        
        static DateVariableRuleFactory() {
            implementation = new DateVariableRuleFactoryImpl();
        }
        
        public static DateVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateVariableRule Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateSystemVariableRuleFactoryImpl {
        
        public virtual DateSystemVariableRule Create() {
            return new DateSystemVariableRule();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateSystemVariableRuleFactory {
        
        private static DateSystemVariableRuleFactoryImpl implementation;
        
        static DateSystemVariableRuleFactory() {
            implementation = new DateSystemVariableRuleFactoryImpl();
        }
        
        public static DateSystemVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateSystemVariableRule Create() {
            return implementation.Create();
        }
    }
}
