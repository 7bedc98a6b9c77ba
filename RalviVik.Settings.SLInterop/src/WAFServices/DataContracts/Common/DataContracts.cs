namespace RalviVik.WAFServices.DataContracts.Common {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class EmbeddedFileFactory {
        
        private static EmbeddedFileFactoryImpl implementation;
        
        static EmbeddedFileFactory() {
            implementation = new EmbeddedFileFactoryImpl();
        }
        
        public static EmbeddedFileFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static EmbeddedFile Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DocMetaDataFactoryImpl {
        
        public virtual DocMetaData Create() {
            return new DocMetaData();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DocMetaDataFactory {
        
        private static DocMetaDataFactoryImpl implementation;
        
        static DocMetaDataFactory() {
            implementation = new DocMetaDataFactoryImpl();
        }
        
        public static DocMetaDataFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DocMetaData Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MeasuredImageFactoryImpl {
        
        public virtual MeasuredImage Create() {
            return new MeasuredImage();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MeasuredImageFactory {
        
        private static MeasuredImageFactoryImpl implementation;
        
        static MeasuredImageFactory() {
            implementation = new MeasuredImageFactoryImpl();
        }
        
        public static MeasuredImageFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MeasuredImage Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MeasuredImageBaseFactoryImpl {
        
        public virtual MeasuredImageBase Create() {
            return new MeasuredImageBase();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MeasuredImageBaseFactory {
        
        private static MeasuredImageBaseFactoryImpl implementation;
        
        static MeasuredImageBaseFactory() {
            implementation = new MeasuredImageBaseFactoryImpl();
        }
        
        public static MeasuredImageBaseFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MeasuredImageBase Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AreaFactoryImpl {
        
        public virtual Area Create() {
            return new Area();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AreaFactory {
        
        private static AreaFactoryImpl implementation;
        
        static AreaFactory() {
            implementation = new AreaFactoryImpl();
        }
        
        public static AreaFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Area Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class VariableListFactoryImpl {
        
        public virtual VariableList Create() {
            return new VariableList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class VariableListFactory {
        
        private static VariableListFactoryImpl implementation;
        
        static VariableListFactory() {
            implementation = new VariableListFactoryImpl();
        }
        
        public static VariableListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static VariableList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextVariableListFactoryImpl {
        
        public virtual TextVariableList Create() {
            return new TextVariableList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextVariableListFactory {
        
        private static TextVariableListFactoryImpl implementation;
        
        static TextVariableListFactory() {
            implementation = new TextVariableListFactoryImpl();
        }
        
        public static TextVariableListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextVariableList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextVariableFactoryImpl {
        
        public virtual TextVariable Create() {
            return new TextVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextVariableFactory {
        
        private static TextVariableFactoryImpl implementation;
        
        static TextVariableFactory() {
            implementation = new TextVariableFactoryImpl();
        }
        
        public static TextVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateVariableListFactoryImpl {
        
        public virtual DateVariableList Create() {
            return new DateVariableList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateVariableListFactory {
        
        private static DateVariableListFactoryImpl implementation;
        
        static DateVariableListFactory() {
            implementation = new DateVariableListFactoryImpl();
        }
        
        public static DateVariableListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateVariableList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateVariableFactoryImpl {
        
        public virtual DateVariable Create() {
            return new DateVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateVariableFactory {
        
        private static DateVariableFactoryImpl implementation;
        
        static DateVariableFactory() {
            implementation = new DateVariableFactoryImpl();
        }
        
        public static DateVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NumericVariableListFactoryImpl {
        
        public virtual NumericVariableList Create() {
            return new NumericVariableList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericVariableListFactory {
        
        private static NumericVariableListFactoryImpl implementation;
        
        static NumericVariableListFactory() {
            implementation = new NumericVariableListFactoryImpl();
        }
        
        public static NumericVariableListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static NumericVariableList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NumericVariableFactoryImpl {
        
        public virtual NumericVariable Create() {
            return new NumericVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericVariableFactory {
        
        private static NumericVariableFactoryImpl implementation;
        
        static NumericVariableFactory() {
            implementation = new NumericVariableFactoryImpl();
        }
        
        public static NumericVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static NumericVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextListVariableListFactoryImpl {
        
        public virtual TextListVariableList Create() {
            return new TextListVariableList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextListVariableListFactory {
        
        private static TextListVariableListFactoryImpl implementation;
        
        static TextListVariableListFactory() {
            implementation = new TextListVariableListFactoryImpl();
        }
        
        public static TextListVariableListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextListVariableList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextListVariableFactoryImpl {
        
        public virtual TextListVariable Create() {
            return new TextListVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextListVariableFactory {
        
        private static TextListVariableFactoryImpl implementation;
        
        static TextListVariableFactory() {
            implementation = new TextListVariableFactoryImpl();
        }
        
        public static TextListVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextListVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextListFactoryImpl {
        
        public virtual TextList Create() {
            return new TextList();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextListFactory {
        
        private static TextListFactoryImpl implementation;
        
        static TextListFactory() {
            implementation = new TextListFactoryImpl();
        }
        
        public static TextListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextList Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextConstantFactoryImpl {
        
        public virtual TextConstant Create() {
            return new TextConstant();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextConstantFactory {
        
        private static TextConstantFactoryImpl implementation;
        
        static TextConstantFactory() {
            implementation = new TextConstantFactoryImpl();
        }
        
        public static TextConstantFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextConstant Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NumericConstantFactoryImpl {
        
        public virtual NumericConstant Create() {
            return new NumericConstant();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericConstantFactory {
        
        private static NumericConstantFactoryImpl implementation;
        
        static NumericConstantFactory() {
            implementation = new NumericConstantFactoryImpl();
        }
        
        public static NumericConstantFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static NumericConstant Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateConstantFactoryImpl {
        
        public virtual DateConstant Create() {
            return new DateConstant();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateConstantFactory {
        
        private static DateConstantFactoryImpl implementation;
        
        static DateConstantFactory() {
            implementation = new DateConstantFactoryImpl();
        }
        
        public static DateConstantFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateConstant Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextListConstantFactoryImpl {
        
        public virtual TextListConstant Create() {
            return new TextListConstant();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextListConstantFactory {
        
        private static TextListConstantFactoryImpl implementation;
        
        static TextListConstantFactory() {
            implementation = new TextListConstantFactoryImpl();
        }
        
        public static TextListConstantFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextListConstant Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextSystemVariableFactoryImpl {
        
        public virtual TextSystemVariable Create() {
            return new TextSystemVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextSystemVariableFactory {
        
        private static TextSystemVariableFactoryImpl implementation;
        
        static TextSystemVariableFactory() {
            implementation = new TextSystemVariableFactoryImpl();
        }
        
        public static TextSystemVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TextSystemVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NumericSystemVariableFactoryImpl {
        
        public virtual NumericSystemVariable Create() {
            return new NumericSystemVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericSystemVariableFactory {
        
        private static NumericSystemVariableFactoryImpl implementation;
        
        static NumericSystemVariableFactory() {
            implementation = new NumericSystemVariableFactoryImpl();
        }
        
        public static NumericSystemVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static NumericSystemVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateSystemVariableFactoryImpl {
        
        public virtual DateSystemVariable Create() {
            return new DateSystemVariable();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateSystemVariableFactory {
        
        private static DateSystemVariableFactoryImpl implementation;
        
        static DateSystemVariableFactory() {
            implementation = new DateSystemVariableFactoryImpl();
        }
        
        public static DateSystemVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateSystemVariable Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DWDialogFieldFactoryImpl {
        
        public virtual DWDialogField Create() {
            return new DWDialogField();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DWDialogFieldFactory {
        
        private static DWDialogFieldFactoryImpl implementation;
        
        static DWDialogFieldFactory() {
            implementation = new DWDialogFieldFactoryImpl();
        }
        
        public static DWDialogFieldFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DWDialogField Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DateFormatStringFactoryImpl {
        
        public virtual DateFormatString Create() {
            return new DateFormatString();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateFormatStringFactory {
        
        private static DateFormatStringFactoryImpl implementation;
        
        static DateFormatStringFactory() {
            implementation = new DateFormatStringFactoryImpl();
        }
        
        public static DateFormatStringFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static DateFormatString Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NumberFormatStringFactoryImpl {
        
        public virtual NumberFormatString Create() {
            return new NumberFormatString();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumberFormatStringFactory {
        
        private static NumberFormatStringFactoryImpl implementation;
        
        static NumberFormatStringFactory() {
            implementation = new NumberFormatStringFactoryImpl();
        }
        
        public static NumberFormatStringFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static NumberFormatString Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SubstringBeforeFactoryImpl {
        
        public virtual SubstringBefore Create() {
            return new SubstringBefore();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SubstringBeforeFactory {
        
        private static SubstringBeforeFactoryImpl implementation;
        
        static SubstringBeforeFactory() {
            implementation = new SubstringBeforeFactoryImpl();
        }
        
        public static SubstringBeforeFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SubstringBefore Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SubstringAfterFactoryImpl {
        
        public virtual SubstringAfter Create() {
            return new SubstringAfter();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SubstringAfterFactory {
        
        private static SubstringAfterFactoryImpl implementation;
        
        static SubstringAfterFactory() {
            implementation = new SubstringAfterFactoryImpl();
        }
        
        public static SubstringAfterFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SubstringAfter Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SubstringBetweenFactoryImpl {
        
        public virtual SubstringBetween Create() {
            return new SubstringBetween();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SubstringBetweenFactory {
        
        private static SubstringBetweenFactoryImpl implementation;
        
        static SubstringBetweenFactory() {
            implementation = new SubstringBetweenFactoryImpl();
        }
        
        public static SubstringBetweenFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SubstringBetween Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SubstringAtFactoryImpl {
        
        public virtual SubstringAt Create() {
            return new SubstringAt();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SubstringAtFactory {
        
        private static SubstringAtFactoryImpl implementation;
        
        static SubstringAtFactory() {
            implementation = new SubstringAtFactoryImpl();
        }
        
        public static SubstringAtFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SubstringAt Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SeparatedListItemFactoryImpl {
        
        public virtual SeparatedListItem Create() {
            return new SeparatedListItem();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparatedListItemFactory {
        
        private static SeparatedListItemFactoryImpl implementation;
        
        static SeparatedListItemFactory() {
            implementation = new SeparatedListItemFactoryImpl();
        }
        
        public static SeparatedListItemFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SeparatedListItem Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SeparatedListItemRangeFactoryImpl {
        
        public virtual SeparatedListItemRange Create() {
            return new SeparatedListItemRange();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparatedListItemRangeFactory {
        
        private static SeparatedListItemRangeFactoryImpl implementation;
        
        static SeparatedListItemRangeFactory() {
            implementation = new SeparatedListItemRangeFactoryImpl();
        }
        
        public static SeparatedListItemRangeFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SeparatedListItemRange Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class KeyValuePairsFactoryImpl {
        
        public virtual KeyValuePairs Create() {
            return new KeyValuePairs();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class KeyValuePairsFactory {
        
        private static KeyValuePairsFactoryImpl implementation;
        
        static KeyValuePairsFactory() {
            implementation = new KeyValuePairsFactoryImpl();
        }
        
        public static KeyValuePairsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static KeyValuePairs Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DurationFactoryImpl {
        
        public virtual Duration Create() {
            return new Duration();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DurationFactory {
        
        private static DurationFactoryImpl implementation;
        
        static DurationFactory() {
            implementation = new DurationFactoryImpl();
        }
        
        public static DurationFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Duration Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DistanceFactoryImpl {
        
        public virtual Distance Create() {
            return new Distance();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DistanceFactory {
        
        private static DistanceFactoryImpl implementation;
        
        static DistanceFactory() {
            implementation = new DistanceFactoryImpl();
        }
        
        public static DistanceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Distance Create() {
            return implementation.Create();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class VolumeFactoryImpl {
        
        public virtual Volume Create() {
            return new Volume();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class VolumeFactory {
        
        private static VolumeFactoryImpl implementation;
        
        static VolumeFactory() {
            implementation = new VolumeFactoryImpl();
        }
        
        public static VolumeFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Volume Create() {
            return implementation.Create();
        }
    }
}
