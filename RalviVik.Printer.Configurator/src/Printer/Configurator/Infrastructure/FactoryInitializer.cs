/*
 * Registers an Impl object as the Implementation of each factory listed, so that later Create
 * calls produce configuration objects with defaults already filled in, such as new Guid ids, empty
 * collections and inch units. All the work happens in the constructor. Each line builds one Impl
 * instance and stores it in a static property, so the registrations are process-wide and a second
 * FactoryInitializer replaces them with fresh instances. Several Impls, such as
 * ImportActConfigImpl and TableZoneDefImpl, call other factories' static Create while building
 * their object, and those factories are registered here too.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// Holds no fields, so its whole effect is the side effect of being constructed. Code that
    /// relies on these defaults needs an instance made first.
    /// </summary>
    public class FactoryInitializer
    {
        /// <summary>
        /// No Create call runs during these assignments, so the order of lines does not matter for
        /// the Impls shown. An Impl that calls another factory does so only when its own Create is
        /// invoked later.
        /// </summary>
        public FactoryInitializer()
        {
            PrinterConfigurationFactory.Implementation = new Impl.PrinterConfigurationImpl();
            PrinterProcessDefFactory.Implementation = new Impl.PrinterProcessDefImpl();
            ProcessDefReferenceFactory.Implementation = new Impl.ProcessDefReferenceImpl();
            RecognitionBodyFactory.Implementation = new Impl.RecognitionBodyImpl();
            RecognitionHeaderFactory.Implementation = new Impl.RecognitionHeaderImpl();
            RecognitionTargetFactory.Implementation = new Impl.RecognitionTargetImpl();
            RecognizeActConfigFactory.Implementation = new Impl.RecognizeActConfigImpl();
            RecognizePrinterProcessDefFactory.Implementation = new Impl.RecognizePrinterProcessDefImpl();
            SelectProcessActConfigFactory.Implementation = new Impl.SelectProcessActConfigImpl();
            // RecognitionFieldImpl builds its inner Connection lists directly with new, not
            // through ConnectionFactory.
            ConnectionFactory.Implementation = new Impl.ConnectionImpl();
            TextVariableRuleFactory.Implementation = new Impl.TextVariableRuleImpl();
            TextSystemVariableRuleFactory.Implementation = new Impl.TextSystemVariableRuleImpl();
            SeparatePrinterProcessDefFactory.Implementation = new Impl.SeparatePrinterProcessDefImpl();
            PrinterConfigurationHeaderFactory.Implementation = new Impl.PrinterConfigurationHeaderImpl();
            ElementSearchDirectionFactory.Implementation = new Impl.ElementSearchDirectionImpl();
            ItemZoneDefFactory.Implementation = new Impl.ItemZoneDefImpl();
            BarcodeZoneDefFactory.Implementation = new Impl.BarcodeZoneDefImpl();
            MetaZoneDefFactory.Implementation = new Impl.MetaZoneDefImpl();
            // SearchOnPageFactory is also called from TableZoneDefImpl.Create to fill a new table
            // zone definition's SearchStrategy.
            SearchOnPageFactory.Implementation = new Impl.SearchOnPageImpl();
            SearchInDocumentFactory.Implementation = new Impl.SearchInDocumentImpl();
            AddOverlayActConfigFactory.Implementation = new Impl.AddOverlayActConfigImpl();
            OverlayFactory.Implementation = new Impl.OverlayImpl();
            AndRuleGroupFactory.Implementation = new Impl.AndRuleGroupImpl();
            OrRuleGroupFactory.Implementation = new Impl.OrRuleGroupImpl();
            FaceLayoutFactory.Implementation = new Impl.FaceLayoutImpl();
            FaceSampleFactory.Implementation = new Impl.FaceSampleImpl();
            SeparateActConfigFactory.Implementation = new Impl.SeparateActConfigImpl();
            SeparationRuleFactory.Implementation = new Impl.SeparationRuleImpl();
            AnchorDefFactory.Implementation = new Impl.AnchorDefImpl();
            EmbeddedFileFactory.Implementation = new Impl.EmbeddedFileImpl();
            MeasuredImageBaseFactory.Implementation = new Impl.MeasuredImageBaseImpl();
            MeasuredImageFactory.Implementation = new Impl.MeasuredImageImpl();
            NotifyUserActConfigFactory.Implementation = new Impl.NotifyUserActConfigImpl();
            StoreActConfigFactory.Implementation = new Impl.StoreActConfigImpl();
            FileCabinetTargetFactory.Implementation = new Impl.FileCabinetTargetImpl();
            IndexActConfigFactory.Implementation = new Impl.IndexActConfigImpl();
            StoreActConfigTargetFactory.Implementation = new Impl.StoreActConfigTargetImpl();
            PrintActConfigFactory.Implementation = new Impl.PrintActConfigImpl();
            SignActConfigFactory.Implementation = new Impl.SignActConfigImpl();
            StartIntellixActConfigFactory.Implementation = new Impl.StartIntellixActConfigImpl();
            TextListConstantFactory.Implementation = new Impl.TextListConstantImpl();
            RecognitionFieldFactory.Implementation = new Impl.RecognitionFieldImpl();
            ImportActConfigFactory.Implementation = new Impl.ImportActConfigImpl();
            ConvertActConfigFactory.Implementation = new Impl.ConvertActConfigImpl();
            ImproveActConfigFactory.Implementation = new Impl.ImproveActConfigImpl();
            ExternalIndexActConfigFactory.Implementation = new Impl.ExternalIndexActConfigImpl();
            PluginIndexActConfigFactory.Implementation = new Impl.PluginIndexActConfigImpl();
            // ImportActConfigImpl.Create calls these three factories to fill its Location,
            // Schedule and Filter. A change to these registrations should therefore be checked
            // against that method.
            ImportLocationFactory.Implementation = new Impl.ImportLocationImpl();
            ImportScheduleFactory.Implementation = new Impl.ImportScheduleImpl();
            ImportFilterFactory.Implementation = new Impl.ImportFilterImpl();
            BarcodeZoneFactory.Implementation = new Impl.BarcodeZoneImpl();
            MetaGroupDefFactory.Implementation = new Impl.MetaGroupDefImpl();
            MetaGroupFactory.Implementation = new Impl.MetaGroupImpl();
            MetaTextZoneFactory.Implementation = new Impl.MetaTextZoneImpl();
            MetaDateZoneFactory.Implementation = new Impl.MetaDateZoneImpl();
            MetaNumericZoneFactory.Implementation = new Impl.MetaNumericZoneImpl();
            // The table factories are registered from here on. The TableDef, TableZoneDef and
            // TableZone Impls stamp a new Guid on each object, while the MultiPageTableDefinition
            // and TableSegmentDefinition Impls only prepare collections and a page-size Area.
            TableDefFactory.Implementation = new Impl.TableDefImpl();
            ColumnDefFactory.Implementation = new Impl.ColumnDefImpl();
            TableZoneDefFactory.Implementation = new Impl.TableZoneDefImpl();
            ColumnZoneDefFactory.Implementation = new Impl.ColumnZoneDefImpl();
            TableZoneFactory.Implementation = new Impl.TableZoneImpl();
            ColumnZoneFactory.Implementation = new Impl.ColumnZoneImpl();
            MultiPageTableDefinitionFactory.Implementation = new Impl.MultiPageTableDefinitionImpl();
            AnchorFactory.Implementation = new Impl.AnchorImpl();
            TableSegmentDefinitionFactory.Implementation = new Impl.TableSegmentDefinitionImpl();
        }
    }
}
