namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SearchInDocumentFactory {
        private static SearchInDocumentFactoryImpl implementation;
        static SearchInDocumentFactory() {
            implementation = new SearchInDocumentFactoryImpl();
        }
        public static SearchInDocumentFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static SearchInDocument Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ElementSearchDirectionFactoryImpl {
        public virtual ElementSearchDirection Create() {
            return new ElementSearchDirection();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ElementSearchDirectionFactory {
        private static ElementSearchDirectionFactoryImpl implementation;
        static ElementSearchDirectionFactory() {
            implementation = new ElementSearchDirectionFactoryImpl();
        }
        public static ElementSearchDirectionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static ElementSearchDirection Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AnchorDefFactoryImpl {
        public virtual AnchorDef Create() {
            return new AnchorDef();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AnchorDefFactory {
        private static AnchorDefFactoryImpl implementation;
        static AnchorDefFactory() {
            implementation = new AnchorDefFactoryImpl();
        }
        public static AnchorDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static AnchorDef Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableDefFactoryImpl {
        public virtual TableDef Create() {
            return new TableDef();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableDefFactory {
        private static TableDefFactoryImpl implementation;
        static TableDefFactory() {
            implementation = new TableDefFactoryImpl();
        }
        public static TableDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static TableDef Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ColumnDefFactoryImpl {
        public virtual ColumnDef Create() {
            return new ColumnDef();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnDefFactory {
        private static ColumnDefFactoryImpl implementation;
        static ColumnDefFactory() {
            implementation = new ColumnDefFactoryImpl();
        }
        public static ColumnDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static ColumnDef Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class BarcodeFactoryImpl {
        public virtual Barcode Create() {
            return new Barcode();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeFactory {
        private static BarcodeFactoryImpl implementation;
        static BarcodeFactory() {
            implementation = new BarcodeFactoryImpl();
        }
        public static BarcodeFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static Barcode Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AnchorFactoryImpl {
        public virtual Anchor Create() {
            return new Anchor();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AnchorFactory {
        private static AnchorFactoryImpl implementation;
        static AnchorFactory() {
            implementation = new AnchorFactoryImpl();
        }
        public static AnchorFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static Anchor Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FaceLayoutFactoryImpl {
        public virtual FaceLayout Create() {
            return new FaceLayout();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FaceLayoutFactory {
        private static FaceLayoutFactoryImpl implementation;
        static FaceLayoutFactory() {
            implementation = new FaceLayoutFactoryImpl();
        }
        public static FaceLayoutFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static FaceLayout Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class XmlMetadataFactoryImpl {
        public virtual XmlMetadata Create() {
            return new XmlMetadata();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class XmlMetadataFactory {
        private static XmlMetadataFactoryImpl implementation;
        static XmlMetadataFactory() {
            implementation = new XmlMetadataFactoryImpl();
        }
        public static XmlMetadataFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static XmlMetadata Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StringBoxFactoryImpl {
        public virtual StringBox Create() {
            return new StringBox();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StringBoxFactory {
        private static StringBoxFactoryImpl implementation;
        static StringBoxFactory() {
            implementation = new StringBoxFactoryImpl();
        }
        public static StringBoxFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static StringBox Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FaceSampleFactoryImpl {
        public virtual FaceSample Create() {
            return new FaceSample();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FaceSampleFactory {
        private static FaceSampleFactoryImpl implementation;
        static FaceSampleFactory() {
            implementation = new FaceSampleFactoryImpl();
        }
        public static FaceSampleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static FaceSample Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TextshotFactoryImpl {
        public virtual Textshot Create() {
            return new Textshot();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextshotFactory {
        private static TextshotFactoryImpl implementation;
        static TextshotFactory() {
            implementation = new TextshotFactoryImpl();
        }
        public static TextshotFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static Textshot Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SeparationRuleFactoryImpl {
        public virtual SeparationRule Create() {
            return new SeparationRule();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparationRuleFactory {
        private static SeparationRuleFactoryImpl implementation;
        static SeparationRuleFactory() {
            implementation = new SeparationRuleFactoryImpl();
        }
        public static SeparationRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static SeparationRule Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ProcessDefReferenceFactoryImpl {
        public virtual ProcessDefReference Create() {
            return new ProcessDefReference();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ProcessDefReferenceFactory {
        private static ProcessDefReferenceFactoryImpl implementation;
        static ProcessDefReferenceFactory() {
            implementation = new ProcessDefReferenceFactoryImpl();
        }
        public static ProcessDefReferenceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static ProcessDefReference Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ConnectionFactoryImpl {
        public virtual Connection Create() {
            return new Connection();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConnectionFactory {
        private static ConnectionFactoryImpl implementation;
        static ConnectionFactory() {
            implementation = new ConnectionFactoryImpl();
        }
        public static ConnectionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static Connection Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ConnectionOutputFactoryImpl {
        public virtual ConnectionOutput Create() {
            return new ConnectionOutput();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConnectionOutputFactory {
        private static ConnectionOutputFactoryImpl implementation;
        static ConnectionOutputFactory() {
            implementation = new ConnectionOutputFactoryImpl();
        }
        public static ConnectionOutputFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static ConnectionOutput Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class EmailActConfigFactoryImpl {
        public virtual EmailActConfig Create() {
            return new EmailActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class EmailActConfigFactory {
        private static EmailActConfigFactoryImpl implementation;
        static EmailActConfigFactory() {
            implementation = new EmailActConfigFactoryImpl();
        }
        public static EmailActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static EmailActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ServerConnectionFactoryImpl {
        public virtual ServerConnection Create() {
            return new ServerConnection();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ServerConnectionFactory {
        private static ServerConnectionFactoryImpl implementation;
        static ServerConnectionFactory() {
            implementation = new ServerConnectionFactoryImpl();
        }
        public static ServerConnectionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static ServerConnection Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class EvaluateRuleActConfigFactoryImpl {
        public virtual EvaluateRuleActConfig Create() {
            return new EvaluateRuleActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class EvaluateRuleActConfigFactory {
        private static EvaluateRuleActConfigFactoryImpl implementation;
        static EvaluateRuleActConfigFactory() {
            implementation = new EvaluateRuleActConfigFactoryImpl();
        }
        public static EvaluateRuleActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static EvaluateRuleActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class IndexActConfigFactoryImpl {
        public virtual IndexActConfig Create() {
            return new IndexActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class IndexActConfigFactory {
        private static IndexActConfigFactoryImpl implementation;
        static IndexActConfigFactory() {
            implementation = new IndexActConfigFactoryImpl();
        }
        public static IndexActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static IndexActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionTargetBaseFactoryImpl {
        public virtual RecognitionTargetBase Create() {
            return new RecognitionTargetBase();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionTargetBaseFactory {
        private static RecognitionTargetBaseFactoryImpl implementation;
        static RecognitionTargetBaseFactory() {
            implementation = new RecognitionTargetBaseFactoryImpl();
        }
        public static RecognitionTargetBaseFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionTargetBase Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class IndexAssignmentFactoryImpl {
        public virtual IndexAssignment Create() {
            return new IndexAssignment();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class IndexAssignmentFactory {
        private static IndexAssignmentFactoryImpl implementation;
        static IndexAssignmentFactory() {
            implementation = new IndexAssignmentFactoryImpl();
        }
        public static IndexAssignmentFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static IndexAssignment Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class IndexAndStoreActConfigFactoryImpl {
        public virtual IndexAndStoreActConfig Create() {
            return new IndexAndStoreActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class IndexAndStoreActConfigFactory {
        private static IndexAndStoreActConfigFactoryImpl implementation;
        static IndexAndStoreActConfigFactory() {
            implementation = new IndexAndStoreActConfigFactoryImpl();
        }
        public static IndexAndStoreActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static IndexAndStoreActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StoreActConfigFactoryImpl {
        public virtual StoreActConfig Create() {
            return new StoreActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StoreActConfigFactory {
        private static StoreActConfigFactoryImpl implementation;
        static StoreActConfigFactory() {
            implementation = new StoreActConfigFactoryImpl();
        }
        public static StoreActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static StoreActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StoreActConfigTargetFactoryImpl {
        public virtual StoreActConfigTarget Create() {
            return new StoreActConfigTarget();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StoreActConfigTargetFactory {
        private static StoreActConfigTargetFactoryImpl implementation;
        static StoreActConfigTargetFactory() {
            implementation = new StoreActConfigTargetFactoryImpl();
        }
        public static StoreActConfigTargetFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static StoreActConfigTarget Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class BasketTargetFactoryImpl {
        public virtual BasketTarget Create() {
            return new BasketTarget();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BasketTargetFactory {
        private static BasketTargetFactoryImpl implementation;
        static BasketTargetFactory() {
            implementation = new BasketTargetFactoryImpl();
        }
        public static BasketTargetFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static BasketTarget Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FileCabinetTargetFactoryImpl {
        public virtual FileCabinetTarget Create() {
            return new FileCabinetTarget();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FileCabinetTargetFactory {
        private static FileCabinetTargetFactoryImpl implementation;
        static FileCabinetTargetFactory() {
            implementation = new FileCabinetTargetFactoryImpl();
        }
        public static FileCabinetTargetFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static FileCabinetTarget Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrintActConfigFactoryImpl {
        public virtual PrintActConfig Create() {
            return new PrintActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrintActConfigFactory {
        private static PrintActConfigFactoryImpl implementation;
        static PrintActConfigFactory() {
            implementation = new PrintActConfigFactoryImpl();
        }
        public static PrintActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static PrintActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterConnectionFactoryImpl {
        public virtual PrinterConnection Create() {
            return new PrinterConnection();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterConnectionFactory {
        private static PrinterConnectionFactoryImpl implementation;
        static PrinterConnectionFactory() {
            implementation = new PrinterConnectionFactoryImpl();
        }
        public static PrinterConnectionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static PrinterConnection Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognizeActConfigFactoryImpl {
        public virtual RecognizeActConfig Create() {
            return new RecognizeActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognizeActConfigFactory {
        private static RecognizeActConfigFactoryImpl implementation;
        static RecognizeActConfigFactory() {
            implementation = new RecognizeActConfigFactoryImpl();
        }
        public static RecognizeActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognizeActConfig Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionHeaderFactoryImpl {
        public virtual RecognitionHeader Create() {
            return new RecognitionHeader();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionHeaderFactory {
        private static RecognitionHeaderFactoryImpl implementation;
        static RecognitionHeaderFactory() {
            implementation = new RecognitionHeaderFactoryImpl();
        }
        public static RecognitionHeaderFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionHeader Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionTargetFactoryImpl {
        public virtual RecognitionTarget Create() {
            return new RecognitionTarget();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionTargetFactory {
        private static RecognitionTargetFactoryImpl implementation;
        static RecognitionTargetFactory() {
            implementation = new RecognitionTargetFactoryImpl();
        }
        public static RecognitionTargetFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionTarget Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionFieldFactoryImpl {
        public virtual RecognitionField Create() {
            return new RecognitionField();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionFieldFactory {
        private static RecognitionFieldFactoryImpl implementation;
        static RecognitionFieldFactory() {
            implementation = new RecognitionFieldFactoryImpl();
        }
        public static RecognitionFieldFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionField Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionXmlTargetFactoryImpl {
        public virtual RecognitionXmlTarget Create() {
            return new RecognitionXmlTarget();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionXmlTargetFactory {
        private static RecognitionXmlTargetFactoryImpl implementation;
        static RecognitionXmlTargetFactory() {
            implementation = new RecognitionXmlTargetFactoryImpl();
        }
        public static RecognitionXmlTargetFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionXmlTarget Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionBodyFactoryImpl {
        public virtual RecognitionBody Create() {
            return new RecognitionBody();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionBodyFactory {
        private static RecognitionBodyFactoryImpl implementation;
        static RecognitionBodyFactory() {
            implementation = new RecognitionBodyFactoryImpl();
        }
        public static RecognitionBodyFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static RecognitionBody Create() {
            return implementation.Create();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SelectProcessActConfigFactoryImpl {
        public virtual SelectProcessActConfig Create() {
            return new SelectProcessActConfig();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SelectProcessActConfigFactory {
        private static SelectProcessActConfigFactoryImpl implementation;
        static SelectProcessActConfigFactory() {
            implementation = new SelectProcessActConfigFactoryImpl();
        }
        public static SelectProcessActConfigFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        public static SelectProcessActConfig Create() {
            return implementation.Create();
        }
    }
}
