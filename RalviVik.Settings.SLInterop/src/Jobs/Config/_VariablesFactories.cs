using System.Xml.Serialization;


namespace RalviVik.Jobs.Config {
    /// <summary>
    /// <para>Flyweight-Factory for class MetaNumericZone</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class MetaNumericZoneFactoryImpl  {
        
        public virtual MetaNumericZone Create() {
            return new MetaNumericZone();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class MetaNumericZone</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaNumericZoneFactory  {

        private static MetaNumericZoneFactoryImpl implementation;
        
        static MetaNumericZoneFactory() {
            implementation = new MetaNumericZoneFactoryImpl();
        }
        
        public static MetaNumericZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static MetaNumericZone Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class BarcodeList</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class BarcodeListFactoryImpl  {
        
        public virtual BarcodeList Create() {
            return new BarcodeList();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class BarcodeList</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeListFactory  {

        private static BarcodeListFactoryImpl implementation;
        
        static BarcodeListFactory() {
            implementation = new BarcodeListFactoryImpl();
        }
        
        public static BarcodeListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static BarcodeList Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ColumnZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ColumnZoneSourceFactoryImpl  {
        
        public virtual ColumnZoneSource Create() {
            return new ColumnZoneSource();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ColumnZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnZoneSourceFactory  {

        private static ColumnZoneSourceFactoryImpl implementation;
        
        static ColumnZoneSourceFactory() {
            implementation = new ColumnZoneSourceFactoryImpl();
        }
        
        public static ColumnZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ColumnZoneSource Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class MetaTextZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class MetaTextZoneSourceFactoryImpl  {
        
        public virtual MetaTextZoneSource Create() {
            return new MetaTextZoneSource();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class MetaTextZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaTextZoneSourceFactory  {

        private static MetaTextZoneSourceFactoryImpl implementation;
        
        static MetaTextZoneSourceFactory() {
            implementation = new MetaTextZoneSourceFactoryImpl();
        }
        
        public static MetaTextZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static MetaTextZoneSource Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class MetaDateZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class MetaDateZoneSourceFactoryImpl  {
        
        public virtual MetaDateZoneSource Create() {
            return new MetaDateZoneSource();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class MetaDateZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaDateZoneSourceFactory  {

        private static MetaDateZoneSourceFactoryImpl implementation;
        
        static MetaDateZoneSourceFactory() {
            implementation = new MetaDateZoneSourceFactoryImpl();
        }
        
        public static MetaDateZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static MetaDateZoneSource Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class MetaNumericZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class MetaNumericZoneSourceFactoryImpl  {
        
        public virtual MetaNumericZoneSource Create() {
            return new MetaNumericZoneSource();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class MetaNumericZoneSource</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaNumericZoneSourceFactory  {

        private static MetaNumericZoneSourceFactoryImpl implementation;
        
        static MetaNumericZoneSourceFactory() {
            implementation = new MetaNumericZoneSourceFactoryImpl();
        }
        
        public static MetaNumericZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static MetaNumericZoneSource Create() {
            return implementation.Create();
        }
    }
}
namespace RalviVik.Jobs.Config {
    /// <summary>
    /// <para>Flyweight-Factory for class FaceLayouts</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class FaceLayoutsFactoryImpl  {
        
        public virtual FaceLayouts Create() {
            return new FaceLayouts();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class FaceLayouts</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FaceLayoutsFactory  {

        private static FaceLayoutsFactoryImpl implementation;
        
        static FaceLayoutsFactory() {
            implementation = new FaceLayoutsFactoryImpl();
        }
        
        public static FaceLayoutsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static FaceLayouts Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class Anchors</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class AnchorsFactoryImpl  {
        
        public virtual Anchors Create() {
            return new Anchors();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class Anchors</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AnchorsFactory  {

        private static AnchorsFactoryImpl implementation;
        
        static AnchorsFactory() {
            implementation = new AnchorsFactoryImpl();
        }
        
        public static AnchorsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static Anchors Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class StringValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class StringValueFactoryImpl  {
        
        public virtual StringValue Create() {
            return new StringValue();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class StringValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StringValueFactory  {

        private static StringValueFactoryImpl implementation;
        
        static StringValueFactory() {
            implementation = new StringValueFactoryImpl();
        }
        
        public static StringValueFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static StringValue Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class NumericValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class NumericValueFactoryImpl  {
        
        public virtual NumericValue Create() {
            return new NumericValue();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class NumericValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericValueFactory  {

        private static NumericValueFactoryImpl implementation;
        
        static NumericValueFactory() {
            implementation = new NumericValueFactoryImpl();
        }
        
        public static NumericValueFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static NumericValue Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class DateValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class DateValueFactoryImpl  {
        
        public virtual DateValue Create() {
            return new DateValue();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class DateValue</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DateValueFactory  {

        private static DateValueFactoryImpl implementation;
        
        static DateValueFactory() {
            implementation = new DateValueFactoryImpl();
        }
        
        public static DateValueFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static DateValue Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class DWSystemVariable</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class DWSystemVariableFactoryImpl  {
        
        public virtual DWSystemVariable Create() {
            return new DWSystemVariable();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class DWSystemVariable</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class DWSystemVariableFactory  {

        private static DWSystemVariableFactoryImpl implementation;
        
        static DWSystemVariableFactory() {
            implementation = new DWSystemVariableFactoryImpl();
        }
        
        public static DWSystemVariableFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static DWSystemVariable Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class FaceSamples</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class FaceSamplesFactoryImpl  {
        
        public virtual FaceSamples Create() {
            return new FaceSamples();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class FaceSamples</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class FaceSamplesFactory  {

        private static FaceSamplesFactoryImpl implementation;
        
        static FaceSamplesFactory() {
            implementation = new FaceSamplesFactoryImpl();
        }
        
        public static FaceSamplesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static FaceSamples Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class StringBoxes</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class StringBoxesFactoryImpl  {
        
        public virtual StringBoxes Create() {
            return new StringBoxes();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class StringBoxes</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StringBoxesFactory  {

        private static StringBoxesFactoryImpl implementation;
        
        static StringBoxesFactory() {
            implementation = new StringBoxesFactoryImpl();
        }
        
        public static StringBoxesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static StringBoxes Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ArrayOfItem1</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ArrayOfItem1FactoryImpl  {
        
        public virtual ArrayOfItem1 Create() {
            return new ArrayOfItem1();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ArrayOfItem1</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ArrayOfItem1Factory  {

        private static ArrayOfItem1FactoryImpl implementation;
        
        static ArrayOfItem1Factory() {
            implementation = new ArrayOfItem1FactoryImpl();
        }
        
        public static ArrayOfItem1FactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ArrayOfItem1 Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class XmlTextItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class XmlTextItemFactoryImpl  {
        
        public virtual XmlTextItem Create() {
            return new XmlTextItem();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class XmlTextItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class XmlTextItemFactory  {

        private static XmlTextItemFactoryImpl implementation;
        
        static XmlTextItemFactory() {
            implementation = new XmlTextItemFactoryImpl();
        }
        
        public static XmlTextItemFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static XmlTextItem Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class XmlDateItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class XmlDateItemFactoryImpl  {
        
        public virtual XmlDateItem Create() {
            return new XmlDateItem();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class XmlDateItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class XmlDateItemFactory  {

        private static XmlDateItemFactoryImpl implementation;
        
        static XmlDateItemFactory() {
            implementation = new XmlDateItemFactoryImpl();
        }
        
        public static XmlDateItemFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static XmlDateItem Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class XmlNumericItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class XmlNumericItemFactoryImpl  {
        
        public virtual XmlNumericItem Create() {
            return new XmlNumericItem();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class XmlNumericItem</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class XmlNumericItemFactory  {

        private static XmlNumericItemFactoryImpl implementation;
        
        static XmlNumericItemFactory() {
            implementation = new XmlNumericItemFactoryImpl();
        }
        
        public static XmlNumericItemFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static XmlNumericItem Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ItemGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ItemGroupFactoryImpl  {
        
        public virtual ItemGroup Create() {
            return new ItemGroup();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ItemGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ItemGroupFactory  {

        private static ItemGroupFactoryImpl implementation;
        
        static ItemGroupFactory() {
            implementation = new ItemGroupFactoryImpl();
        }
        
        public static ItemGroupFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ItemGroup Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class XmlItemGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class XmlItemGroupFactoryImpl  {
        
        public virtual XmlItemGroup Create() {
            return new XmlItemGroup();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class XmlItemGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class XmlItemGroupFactory  {

        private static XmlItemGroupFactoryImpl implementation;
        
        static XmlItemGroupFactory() {
            implementation = new XmlItemGroupFactoryImpl();
        }
        
        public static XmlItemGroupFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static XmlItemGroup Create() {
            return implementation.Create();
        }
    }
}
namespace RalviVik.Jobs.Config {
    /// <summary>
    /// <para>Flyweight-Factory for class SeparationRules</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class SeparationRulesFactoryImpl  {
        
        public virtual SeparationRules Create() {
            return new SeparationRules();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class SeparationRules</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SeparationRulesFactory  {

        private static SeparationRulesFactoryImpl implementation;
        
        static SeparationRulesFactory() {
            implementation = new SeparationRulesFactoryImpl();
        }
        
        public static SeparationRulesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static SeparationRules Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ProcessDefReferences</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ProcessDefReferencesFactoryImpl  {
        
        public virtual ProcessDefReferences Create() {
            return new ProcessDefReferences();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ProcessDefReferences</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ProcessDefReferencesFactory  {

        private static ProcessDefReferencesFactoryImpl implementation;
        
        static ProcessDefReferencesFactory() {
            implementation = new ProcessDefReferencesFactoryImpl();
        }
        
        public static ProcessDefReferencesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ProcessDefReferences Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ProcessConfigs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ProcessConfigsFactoryImpl  {
        
        public virtual ProcessConfigs Create() {
            return new ProcessConfigs();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ProcessConfigs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ProcessConfigsFactory  {

        private static ProcessConfigsFactoryImpl implementation;
        
        static ProcessConfigsFactory() {
            implementation = new ProcessConfigsFactoryImpl();
        }
        
        public static ProcessConfigsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ProcessConfigs Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ProcessDefs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ProcessDefsFactoryImpl  {
        
        public virtual ProcessDefs Create() {
            return new ProcessDefs();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ProcessDefs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ProcessDefsFactory  {

        private static ProcessDefsFactoryImpl implementation;
        
        static ProcessDefsFactory() {
            implementation = new ProcessDefsFactoryImpl();
        }
        
        public static ProcessDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ProcessDefs Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ConfiguredActivities</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ConfiguredActivitiesFactoryImpl  {
        
        public virtual ConfiguredActivities Create() {
            return new ConfiguredActivities();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ConfiguredActivities</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConfiguredActivitiesFactory  {

        private static ConfiguredActivitiesFactoryImpl implementation;
        
        static ConfiguredActivitiesFactory() {
            implementation = new ConfiguredActivitiesFactoryImpl();
        }
        
        public static ConfiguredActivitiesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ConfiguredActivities Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class ActivityDefs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class ActivityDefsFactoryImpl  {
        
        public virtual ActivityDefs Create() {
            return new ActivityDefs();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class ActivityDefs</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ActivityDefsFactory  {

        private static ActivityDefsFactoryImpl implementation;
        
        static ActivityDefsFactory() {
            implementation = new ActivityDefsFactoryImpl();
        }
        
        public static ActivityDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static ActivityDefs Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class Sequence</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class SequenceFactoryImpl  {
        
        public virtual Sequence Create() {
            return new Sequence();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class Sequence</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SequenceFactory  {

        private static SequenceFactoryImpl implementation;
        
        static SequenceFactory() {
            implementation = new SequenceFactoryImpl();
        }
        
        public static SequenceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static Sequence Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class Rules</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class RulesFactoryImpl  {
        
        public virtual Rules Create() {
            return new Rules();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class Rules</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RulesFactory  {

        private static RulesFactoryImpl implementation;
        
        static RulesFactory() {
            implementation = new RulesFactoryImpl();
        }
        
        public static RulesFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static Rules Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class AndRuleGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class AndRuleGroupFactoryImpl  {
        
        public virtual AndRuleGroup Create() {
            return new AndRuleGroup();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class AndRuleGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AndRuleGroupFactory  {

        private static AndRuleGroupFactoryImpl implementation;
        
        static AndRuleGroupFactory() {
            implementation = new AndRuleGroupFactoryImpl();
        }
        
        public static AndRuleGroupFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static AndRuleGroup Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class OrRuleGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class OrRuleGroupFactoryImpl  {
        
        public virtual OrRuleGroup Create() {
            return new OrRuleGroup();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class OrRuleGroup</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class OrRuleGroupFactory  {

        private static OrRuleGroupFactoryImpl implementation;
        
        static OrRuleGroupFactory() {
            implementation = new OrRuleGroupFactoryImpl();
        }
        
        public static OrRuleGroupFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static OrRuleGroup Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class TextVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class TextVariableRuleFactoryImpl  {
        
        public virtual TextVariableRule Create() {
            return new TextVariableRule();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class TextVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextVariableRuleFactory  {

        private static TextVariableRuleFactoryImpl implementation;
        
        static TextVariableRuleFactory() {
            implementation = new TextVariableRuleFactoryImpl();
        }
        
        public static TextVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static TextVariableRule Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class TextSystemVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class TextSystemVariableRuleFactoryImpl  {
        
        public virtual TextSystemVariableRule Create() {
            return new TextSystemVariableRule();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class TextSystemVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TextSystemVariableRuleFactory  {

        private static TextSystemVariableRuleFactoryImpl implementation;
        
        static TextSystemVariableRuleFactory() {
            implementation = new TextSystemVariableRuleFactoryImpl();
        }
        
        public static TextSystemVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static TextSystemVariableRule Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class BarcodeTextVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class BarcodeTextVariableRuleFactoryImpl  {
        
        public virtual BarcodeTextVariableRule Create() {
            return new BarcodeTextVariableRule();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class BarcodeTextVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeTextVariableRuleFactory  {

        private static BarcodeTextVariableRuleFactoryImpl implementation;
        
        static BarcodeTextVariableRuleFactory() {
            implementation = new BarcodeTextVariableRuleFactoryImpl();
        }
        
        public static BarcodeTextVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static BarcodeTextVariableRule Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class NumericVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class NumericVariableRuleFactoryImpl  {
        
        public virtual NumericVariableRule Create() {
            return new NumericVariableRule();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class NumericVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericVariableRuleFactory  {

        private static NumericVariableRuleFactoryImpl implementation;
        
        static NumericVariableRuleFactory() {
            implementation = new NumericVariableRuleFactoryImpl();
        }
        
        public static NumericVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static NumericVariableRule Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class NumericSystemVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class NumericSystemVariableRuleFactoryImpl  {
        
        public virtual NumericSystemVariableRule Create() {
            return new NumericSystemVariableRule();
        }

    }


    /// <summary>
    /// <para>Facade-Factory for class NumericSystemVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class NumericSystemVariableRuleFactory  {

        private static NumericSystemVariableRuleFactoryImpl implementation;
        
        static NumericSystemVariableRuleFactory() {
            implementation = new NumericSystemVariableRuleFactoryImpl();
        }
        
        public static NumericSystemVariableRuleFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }

        public static NumericSystemVariableRule Create() {
            return implementation.Create();
        }
    }
    /// <summary>
    /// <para>Flyweight-Factory for class DateVariableRule</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public  class DateVariableRuleFactoryImpl  {
        
        public virtual DateVariableRule Create() {
            return new DateVariableRule();
        }

    }
}
