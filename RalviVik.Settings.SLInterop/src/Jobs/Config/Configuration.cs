#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SeparateActConfigFactoryImpl {
        public virtual SeparateActConfig Create() {
            return new SeparateActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparateActConfigFactory {

        private static SeparateActConfigFactoryImpl implementation = new SeparateActConfigFactoryImpl();

        /// <remarks/>
        public static SeparateActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static SeparateActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SignActConfigFactoryImpl {
        public virtual SignActConfig Create() {
            return new SignActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SignActConfigFactory {

        private static SignActConfigFactoryImpl implementation = new SignActConfigFactoryImpl();

        /// <remarks/>
        public static SignActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static SignActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class CertificateConfigFactoryImpl {
        public virtual CertificateConfig Create() {
            return new CertificateConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class CertificateConfigFactory {

        private static CertificateConfigFactoryImpl implementation = new CertificateConfigFactoryImpl();

        /// <remarks/>
        public static CertificateConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static CertificateConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class CertificateSubjectFactoryImpl {
        public virtual CertificateSubject Create() {
            return new CertificateSubject();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class CertificateSubjectFactory {

        private static CertificateSubjectFactoryImpl implementation = new CertificateSubjectFactoryImpl();

        /// <remarks/>
        public static CertificateSubjectFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static CertificateSubject Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StartIntellixActConfigFactoryImpl {
        public virtual StartIntellixActConfig Create() {
            return new StartIntellixActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StartIntellixActConfigFactory {

        private static StartIntellixActConfigFactoryImpl implementation = new StartIntellixActConfigFactoryImpl();

        /// <remarks/>
        public static StartIntellixActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static StartIntellixActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class DoSubProcessActConfigFactoryImpl {
        public virtual DoSubProcessActConfig Create() {
            return new DoSubProcessActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DoSubProcessActConfigFactory {

        private static DoSubProcessActConfigFactoryImpl implementation = new DoSubProcessActConfigFactoryImpl();

        /// <remarks/>
        public static DoSubProcessActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static DoSubProcessActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class NotifyUserActConfigFactoryImpl {
        public virtual NotifyUserActConfig Create() {
            return new NotifyUserActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NotifyUserActConfigFactory {

        private static NotifyUserActConfigFactoryImpl implementation = new NotifyUserActConfigFactoryImpl();

        /// <remarks/>
        public static NotifyUserActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static NotifyUserActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterProcessConfigFactoryImpl {
        public virtual PrinterProcessConfig Create() {
            return new PrinterProcessConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterProcessConfigFactory {

        private static PrinterProcessConfigFactoryImpl implementation = new PrinterProcessConfigFactoryImpl();

        /// <remarks/>
        public static PrinterProcessConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrinterProcessConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterProcessConfigErrorStoreTargetFactoryImpl {
        public virtual PrinterProcessConfigErrorStoreTarget Create() {
            return new PrinterProcessConfigErrorStoreTarget();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterProcessConfigErrorStoreTargetFactory {

        private static PrinterProcessConfigErrorStoreTargetFactoryImpl implementation = new PrinterProcessConfigErrorStoreTargetFactoryImpl();

        /// <remarks/>
        public static PrinterProcessConfigErrorStoreTargetFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrinterProcessConfigErrorStoreTarget Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ImportActConfigFactoryImpl {
        public virtual ImportActConfig Create() {
            return new ImportActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ImportActConfigFactory {

        private static ImportActConfigFactoryImpl implementation = new ImportActConfigFactoryImpl();

        /// <remarks/>
        public static ImportActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ImportActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ImportLocationFactoryImpl {
        public virtual ImportLocation Create() {
            return new ImportLocation();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ImportLocationFactory {

        private static ImportLocationFactoryImpl implementation = new ImportLocationFactoryImpl();

        /// <remarks/>
        public static ImportLocationFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ImportLocation Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ImportScheduleFactoryImpl {
        public virtual ImportSchedule Create() {
            return new ImportSchedule();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ImportScheduleFactory {

        private static ImportScheduleFactoryImpl implementation = new ImportScheduleFactoryImpl();

        /// <remarks/>
        public static ImportScheduleFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ImportSchedule Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ImportFilterFactoryImpl {
        public virtual ImportFilter Create() {
            return new ImportFilter();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ImportFilterFactory {

        private static ImportFilterFactoryImpl implementation = new ImportFilterFactoryImpl();

        /// <remarks/>
        public static ImportFilterFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ImportFilter Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FileTypesFactoryImpl {
        public virtual FileTypes Create() {
            return new FileTypes();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FileTypesFactory {

        private static FileTypesFactoryImpl implementation = new FileTypesFactoryImpl();

        /// <remarks/>
        public static FileTypesFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static FileTypes Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ConvertActConfigFactoryImpl {
        public virtual ConvertActConfig Create() {
            return new ConvertActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConvertActConfigFactory {

        private static ConvertActConfigFactoryImpl implementation = new ConvertActConfigFactoryImpl();

        /// <remarks/>
        public static ConvertActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ConvertActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ImproveActConfigFactoryImpl {
        public virtual ImproveActConfig Create() {
            return new ImproveActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ImproveActConfigFactory {

        private static ImproveActConfigFactoryImpl implementation = new ImproveActConfigFactoryImpl();

        /// <remarks/>
        public static ImproveActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ImproveActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ExternalIndexActConfigFactoryImpl {
        public virtual ExternalIndexActConfig Create() {
            return new ExternalIndexActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ExternalIndexActConfigFactory {

        private static ExternalIndexActConfigFactoryImpl implementation = new ExternalIndexActConfigFactoryImpl();

        /// <remarks/>
        public static ExternalIndexActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ExternalIndexActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PluginIndexActConfigFactoryImpl {
        public virtual PluginIndexActConfig Create() {
            return new PluginIndexActConfig();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PluginIndexActConfigFactory {

        private static PluginIndexActConfigFactoryImpl implementation = new PluginIndexActConfigFactoryImpl();

        /// <remarks/>
        public static PluginIndexActConfigFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PluginIndexActConfig Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterConfigurationFactoryImpl {
        public virtual PrinterConfiguration Create() {
            return new PrinterConfiguration();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterConfigurationFactory {

        private static PrinterConfigurationFactoryImpl implementation = new PrinterConfigurationFactoryImpl();

        /// <remarks/>
        public static PrinterConfigurationFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrinterConfiguration Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterConfigurationHeaderFactoryImpl {
        public virtual PrinterConfigurationHeader Create() {
            return new PrinterConfigurationHeader();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterConfigurationHeaderFactory {

        private static PrinterConfigurationHeaderFactoryImpl implementation = new PrinterConfigurationHeaderFactoryImpl();

        /// <remarks/>
        public static PrinterConfigurationHeaderFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrinterConfigurationHeader Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ConfiguredActivityFactoryImpl {
        public virtual ConfiguredActivity Create() {
            return new ConfiguredActivity();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConfiguredActivityFactory {

        private static ConfiguredActivityFactoryImpl implementation = new ConfiguredActivityFactoryImpl();

        /// <remarks/>
        public static ConfiguredActivityFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ConfiguredActivity Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognizePrinterProcessDefFactoryImpl {
        public virtual RecognizePrinterProcessDef Create() {
            return new RecognizePrinterProcessDef();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognizePrinterProcessDefFactory {

        private static RecognizePrinterProcessDefFactoryImpl implementation = new RecognizePrinterProcessDefFactoryImpl();

        /// <remarks/>
        public static RecognizePrinterProcessDefFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static RecognizePrinterProcessDef Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ActivityDefFactoryImpl {
        public virtual ActivityDef Create() {
            return new ActivityDef();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ActivityDefFactory {

        private static ActivityDefFactoryImpl implementation = new ActivityDefFactoryImpl();

        /// <remarks/>
        public static ActivityDefFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ActivityDef Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SeparatePrinterProcessDefFactoryImpl {
        public virtual SeparatePrinterProcessDef Create() {
            return new SeparatePrinterProcessDef();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparatePrinterProcessDefFactory {

        private static SeparatePrinterProcessDefFactoryImpl implementation = new SeparatePrinterProcessDefFactoryImpl();

        /// <remarks/>
        public static SeparatePrinterProcessDefFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static SeparatePrinterProcessDef Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrinterProcessDefFactoryImpl {
        public virtual PrinterProcessDef Create() {
            return new PrinterProcessDef();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrinterProcessDefFactory {

        private static PrinterProcessDefFactoryImpl implementation = new PrinterProcessDefFactoryImpl();

        /// <remarks/>
        public static PrinterProcessDefFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrinterProcessDef Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class OverlaysFactoryImpl {
        public virtual Overlays Create() {
            return new Overlays();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class OverlaysFactory {

        private static OverlaysFactoryImpl implementation = new OverlaysFactoryImpl();

        /// <remarks/>
        public static OverlaysFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static Overlays Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FieldVariableFactoryImpl {
        public virtual FieldVariable Create() {
            return new FieldVariable();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FieldVariableFactory {

        private static FieldVariableFactoryImpl implementation = new FieldVariableFactoryImpl();

        /// <remarks/>
        public static FieldVariableFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static FieldVariable Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class EmailRecipientsFactoryImpl {
        public virtual EmailRecipients Create() {
            return new EmailRecipients();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class EmailRecipientsFactory {

        private static EmailRecipientsFactoryImpl implementation = new EmailRecipientsFactoryImpl();

        /// <remarks/>
        public static EmailRecipientsFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static EmailRecipients Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class IndexAssignmentsFactoryImpl {
        public virtual IndexAssignments Create() {
            return new IndexAssignments();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class IndexAssignmentsFactory {

        private static IndexAssignmentsFactoryImpl implementation = new IndexAssignmentsFactoryImpl();

        /// <remarks/>
        public static IndexAssignmentsFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static IndexAssignments Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class PrintAdditionalFilesFactoryImpl {
        public virtual PrintAdditionalFiles Create() {
            return new PrintAdditionalFiles();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class PrintAdditionalFilesFactory {

        private static PrintAdditionalFilesFactoryImpl implementation = new PrintAdditionalFilesFactoryImpl();

        /// <remarks/>
        public static PrintAdditionalFilesFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static PrintAdditionalFiles Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableDefsFactoryImpl {
        public virtual TableDefs Create() {
            return new TableDefs();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableDefsFactory {

        private static TableDefsFactoryImpl implementation = new TableDefsFactoryImpl();

        /// <remarks/>
        public static TableDefsFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static TableDefs Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ZoneDefReferenceFactoryImpl {
        public virtual ZoneDefReference Create() {
            return new ZoneDefReference();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ZoneDefReferenceFactory {

        private static ZoneDefReferenceFactoryImpl implementation = new ZoneDefReferenceFactoryImpl();

        /// <remarks/>
        public static ZoneDefReferenceFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ZoneDefReference Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ValueTargetsFactoryImpl {
        public virtual ValueTargets Create() {
            return new ValueTargets();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ValueTargetsFactory {

        private static ValueTargetsFactoryImpl implementation = new ValueTargetsFactoryImpl();

        /// <remarks/>
        public static ValueTargetsFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static ValueTargets Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class FaceFactoryImpl {
        public virtual Face Create() {
            return new Face();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FaceFactory {

        private static FaceFactoryImpl implementation = new FaceFactoryImpl();

        /// <remarks/>
        public static FaceFactoryImpl Implementation {
            get { return implementation;  }
            set { implementation = value;  }
        }

        /// <remarks/>
        public static Face Create() {
            return implementation.Create();
        }
    }
}

namespace RalviVik.Jobs.Config {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AnchorDefsFactoryImpl {
        public virtual AnchorDefs Create() {
            return new AnchorDefs();
        }
    }
}
