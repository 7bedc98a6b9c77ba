#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AnchorDefsFactory {
        
        private static AnchorDefsFactoryImpl implementation;
        
        static AnchorDefsFactory() {
            implementation = new AnchorDefsFactoryImpl();
        }
        
        public static AnchorDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static AnchorDefs Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ZoneDefsFactoryImpl {
        
        /// <remarks/>
        public virtual ZoneDefs Create() {
            return new ZoneDefs();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ZoneDefsFactory {
        
        private static ZoneDefsFactoryImpl implementation;
        
        static ZoneDefsFactory() {
            implementation = new ZoneDefsFactoryImpl();
        }
        
        public static ZoneDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ZoneDefs Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ConnectionsFactoryImpl {
        
        /// <remarks/>
        public virtual Connections Create() {
            return new Connections();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ConnectionsFactory {
        
        private static ConnectionsFactoryImpl implementation;
        
        static ConnectionsFactory() {
            implementation = new ConnectionsFactoryImpl();
        }
        
        public static ConnectionsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Connections Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ItemZoneDefFactoryImpl {
        
        /// <remarks/>
        public virtual ItemZoneDef Create() {
            return new ItemZoneDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ItemZoneDefFactory {
        
        private static ItemZoneDefFactoryImpl implementation;
        
        static ItemZoneDefFactory() {
            implementation = new ItemZoneDefFactoryImpl();
        }
        
        public static ItemZoneDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ItemZoneDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ItemZoneSourceFactoryImpl {
        
        /// <remarks/>
        public virtual ItemZoneSource Create() {
            return new ItemZoneSource();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ItemZoneSourceFactory {
        
        private static ItemZoneSourceFactoryImpl implementation;
        
        static ItemZoneSourceFactory() {
            implementation = new ItemZoneSourceFactoryImpl();
        }
        
        public static ItemZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ItemZoneSource Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class SimpleNumberFormatDescriptionFactoryImpl {
        
        /// <remarks/>
        public virtual SimpleNumberFormatDescription Create() {
            return new SimpleNumberFormatDescription();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class SimpleNumberFormatDescriptionFactory {
        
        private static SimpleNumberFormatDescriptionFactoryImpl implementation;
        
        static SimpleNumberFormatDescriptionFactory() {
            implementation = new SimpleNumberFormatDescriptionFactoryImpl();
        }
        
        public static SimpleNumberFormatDescriptionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static SimpleNumberFormatDescription Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StringMappingsFactoryImpl {
        
        /// <remarks/>
        public virtual StringMappings Create() {
            return new StringMappings();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StringMappingsFactory {
        
        private static StringMappingsFactoryImpl implementation;
        
        static StringMappingsFactory() {
            implementation = new StringMappingsFactoryImpl();
        }
        
        public static StringMappingsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static StringMappings Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class StringMappingFactoryImpl {
        
        /// <remarks/>
        public virtual StringMapping Create() {
            return new StringMapping();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class StringMappingFactory {
        
        private static StringMappingFactoryImpl implementation;
        
        static StringMappingFactory() {
            implementation = new StringMappingFactoryImpl();
        }
        
        public static StringMappingFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static StringMapping Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ListZoneDefFactoryImpl {
        
        /// <remarks/>
        public virtual ListZoneDef Create() {
            return new ListZoneDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ListZoneDefFactory {
        
        private static ListZoneDefFactoryImpl implementation;
        
        static ListZoneDefFactory() {
            implementation = new ListZoneDefFactoryImpl();
        }
        
        public static ListZoneDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ListZoneDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ListZoneSourceFactoryImpl {
        
        /// <remarks/>
        public virtual ListZoneSource Create() {
            return new ListZoneSource();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ListZoneSourceFactory {
        
        private static ListZoneSourceFactoryImpl implementation;
        
        static ListZoneSourceFactory() {
            implementation = new ListZoneSourceFactoryImpl();
        }
        
        public static ListZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ListZoneSource Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ListSelectorFactoryImpl {
        
        /// <remarks/>
        public virtual ListSelector Create() {
            return new ListSelector();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ListSelectorFactory {
        
        private static ListSelectorFactoryImpl implementation;
        
        static ListSelectorFactory() {
            implementation = new ListSelectorFactoryImpl();
        }
        
        public static ListSelectorFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ListSelector Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class BarcodeZoneDefFactoryImpl {
        
        /// <remarks/>
        public virtual BarcodeZoneDef Create() {
            return new BarcodeZoneDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeZoneDefFactory {
        
        private static BarcodeZoneDefFactoryImpl implementation;
        
        static BarcodeZoneDefFactory() {
            implementation = new BarcodeZoneDefFactoryImpl();
        }
        
        public static BarcodeZoneDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static BarcodeZoneDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class BarcodeZoneSourceFactoryImpl {
        
        /// <remarks/>
        public virtual BarcodeZoneSource Create() {
            return new BarcodeZoneSource();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeZoneSourceFactory {
        
        private static BarcodeZoneSourceFactoryImpl implementation;
        
        static BarcodeZoneSourceFactory() {
            implementation = new BarcodeZoneSourceFactoryImpl();
        }
        
        public static BarcodeZoneSourceFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static BarcodeZoneSource Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ColumnZoneDefsFactoryImpl {
        
        /// <remarks/>
        public virtual ColumnZoneDefs Create() {
            return new ColumnZoneDefs();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnZoneDefsFactory {
        
        private static ColumnZoneDefsFactoryImpl implementation;
        
        static ColumnZoneDefsFactory() {
            implementation = new ColumnZoneDefsFactoryImpl();
        }
        
        public static ColumnZoneDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ColumnZoneDefs Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableZoneDefFactoryImpl {
        
        /// <remarks/>
        public virtual TableZoneDef Create() {
            return new TableZoneDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableZoneDefFactory {
        
        private static TableZoneDefFactoryImpl implementation;
        
        static TableZoneDefFactory() {
            implementation = new TableZoneDefFactoryImpl();
        }
        
        public static TableZoneDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TableZoneDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MultiPageTableDefinitionFactoryImpl {
        
        /// <remarks/>
        public virtual MultiPageTableDefinition Create() {
            return new MultiPageTableDefinition();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MultiPageTableDefinitionFactory {
        
        private static MultiPageTableDefinitionFactoryImpl implementation;
        
        static MultiPageTableDefinitionFactory() {
            implementation = new MultiPageTableDefinitionFactoryImpl();
        }
        
        public static MultiPageTableDefinitionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MultiPageTableDefinition Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableSegmentDefinitionFactoryImpl {
        
        /// <remarks/>
        public virtual TableSegmentDefinition Create() {
            return new TableSegmentDefinition();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableSegmentDefinitionFactory {
        
        private static TableSegmentDefinitionFactoryImpl implementation;
        
        static TableSegmentDefinitionFactory() {
            implementation = new TableSegmentDefinitionFactoryImpl();
        }
        
        public static TableSegmentDefinitionFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TableSegmentDefinition Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableZoneFactoryImpl {
        
        /// <remarks/>
        public virtual TableZone Create() {
            return new TableZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableZoneFactory {
        
        private static TableZoneFactoryImpl implementation;
        
        static TableZoneFactory() {
            implementation = new TableZoneFactoryImpl();
        }
        
        public static TableZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TableZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class CompositeZoneFactoryImpl {
        
        /// <remarks/>
        public virtual CompositeZone Create() {
            return new CompositeZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class CompositeZoneFactory {
        
        private static CompositeZoneFactoryImpl implementation;
        
        static CompositeZoneFactory() {
            implementation = new CompositeZoneFactoryImpl();
        }
        
        public static CompositeZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static CompositeZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class AreasFactoryImpl {
        
        /// <remarks/>
        public virtual Areas Create() {
            return new Areas();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class AreasFactory {
        
        private static AreasFactoryImpl implementation;
        
        static AreasFactory() {
            implementation = new AreasFactoryImpl();
        }
        
        public static AreasFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static Areas Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class TableSegmentDefsFactoryImpl {
        
        /// <remarks/>
        public virtual TableSegmentDefs Create() {
            return new TableSegmentDefs();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class TableSegmentDefsFactory {
        
        private static TableSegmentDefsFactoryImpl implementation;
        
        static TableSegmentDefsFactory() {
            implementation = new TableSegmentDefsFactoryImpl();
        }
        
        public static TableSegmentDefsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static TableSegmentDefs Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class GuidListFactoryImpl {
        
        /// <remarks/>
        public virtual GuidList Create() {
            return new GuidList();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class GuidListFactory {
        
        private static GuidListFactoryImpl implementation;
        
        static GuidListFactory() {
            implementation = new GuidListFactoryImpl();
        }
        
        public static GuidListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static GuidList Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ColumnDefinitionsFactoryImpl {
        
        /// <remarks/>
        public virtual ColumnDefinitions Create() {
            return new ColumnDefinitions();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnDefinitionsFactory {
        
        private static ColumnDefinitionsFactoryImpl implementation;
        
        static ColumnDefinitionsFactory() {
            implementation = new ColumnDefinitionsFactoryImpl();
        }
        
        public static ColumnDefinitionsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ColumnDefinitions Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class RecognitionFieldsFactoryImpl {
        
        /// <remarks/>
        public virtual RecognitionFields Create() {
            return new RecognitionFields();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class RecognitionFieldsFactory {
        
        private static RecognitionFieldsFactoryImpl implementation;
        
        static RecognitionFieldsFactory() {
            implementation = new RecognitionFieldsFactoryImpl();
        }
        
        public static RecognitionFieldsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static RecognitionFields Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaElementDefinitionsFactoryImpl {
        
        /// <remarks/>
        public virtual MetaElementDefinitions Create() {
            return new MetaElementDefinitions();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaElementDefinitionsFactory {
        
        private static MetaElementDefinitionsFactoryImpl implementation;
        
        static MetaElementDefinitionsFactory() {
            implementation = new MetaElementDefinitionsFactoryImpl();
        }
        
        public static MetaElementDefinitionsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaElementDefinitions Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaGroupDefFactoryImpl {
        
        /// <remarks/>
        public virtual MetaGroupDef Create() {
            return new MetaGroupDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaGroupDefFactory {
        
        private static MetaGroupDefFactoryImpl implementation;
        
        static MetaGroupDefFactory() {
            implementation = new MetaGroupDefFactoryImpl();
        }
        
        public static MetaGroupDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaGroupDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaZoneDefFactoryImpl {
        
        /// <remarks/>
        public virtual MetaZoneDef Create() {
            return new MetaZoneDef();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaZoneDefFactory {
        
        private static MetaZoneDefFactoryImpl implementation;
        
        static MetaZoneDefFactory() {
            implementation = new MetaZoneDefFactoryImpl();
        }
        
        public static MetaZoneDefFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaZoneDef Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaElementsFactoryImpl {
        
        /// <remarks/>
        public virtual MetaElements Create() {
            return new MetaElements();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaElementsFactory {
        
        private static MetaElementsFactoryImpl implementation;
        
        static MetaElementsFactory() {
            implementation = new MetaElementsFactoryImpl();
        }
        
        public static MetaElementsFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaElements Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaGroupFactoryImpl {
        
        /// <remarks/>
        public virtual MetaGroup Create() {
            return new MetaGroup();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaGroupFactory {
        
        private static MetaGroupFactoryImpl implementation;
        
        static MetaGroupFactory() {
            implementation = new MetaGroupFactoryImpl();
        }
        
        public static MetaGroupFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaGroup Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ItemZoneFactoryImpl {
        
        /// <remarks/>
        public virtual ItemZone Create() {
            return new ItemZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ItemZoneFactory {
        
        private static ItemZoneFactoryImpl implementation;
        
        static ItemZoneFactory() {
            implementation = new ItemZoneFactoryImpl();
        }
        
        public static ItemZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ItemZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ListZoneFactoryImpl {
        
        /// <remarks/>
        public virtual ListZone Create() {
            return new ListZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ListZoneFactory {
        
        private static ListZoneFactoryImpl implementation;
        
        static ListZoneFactory() {
            implementation = new ListZoneFactoryImpl();
        }
        
        public static ListZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ListZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class BarcodeZoneFactoryImpl {
        
        /// <remarks/>
        public virtual BarcodeZone Create() {
            return new BarcodeZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class BarcodeZoneFactory {
        
        private static BarcodeZoneFactoryImpl implementation;
        
        static BarcodeZoneFactory() {
            implementation = new BarcodeZoneFactoryImpl();
        }
        
        public static BarcodeZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static BarcodeZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ZoneListFactoryImpl {
        
        /// <remarks/>
        public virtual ZoneList Create() {
            return new ZoneList();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ZoneListFactory {
        
        private static ZoneListFactoryImpl implementation;
        
        static ZoneListFactory() {
            implementation = new ZoneListFactoryImpl();
        }
        
        public static ZoneListFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ZoneList Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class ColumnZoneFactoryImpl {
        
        /// <remarks/>
        public virtual ColumnZone Create() {
            return new ColumnZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class ColumnZoneFactory {
        
        private static ColumnZoneFactoryImpl implementation;
        
        static ColumnZoneFactory() {
            implementation = new ColumnZoneFactoryImpl();
        }
        
        public static ColumnZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static ColumnZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaTextZoneFactoryImpl {
        
        /// <remarks/>
        public virtual MetaTextZone Create() {
            return new MetaTextZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaTextZoneFactory {
        
        private static MetaTextZoneFactoryImpl implementation;
        
        static MetaTextZoneFactory() {
            implementation = new MetaTextZoneFactoryImpl();
        }
        
        public static MetaTextZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaTextZone Create() {
            return implementation.Create();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public class MetaDateZoneFactoryImpl {
        
        /// <remarks/>
        public virtual MetaDateZone Create() {
            return new MetaDateZone();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    public sealed class MetaDateZoneFactory {
        
        private static MetaDateZoneFactoryImpl implementation;
        
        static MetaDateZoneFactory() {
            implementation = new MetaDateZoneFactoryImpl();
        }
        
        public static MetaDateZoneFactoryImpl Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        
        public static MetaDateZone Create() {
            return implementation.Create();
        }
    }
}

#pragma warning restore 1591
