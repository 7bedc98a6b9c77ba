/*
 * Each new RecognitionBody starts with five empty observable collections: anchor, zone and table
 * definitions, face layouts and face samples. Unlike most sibling factories, it sets no
 * identifier, so this override gives the body no new Guid or Id.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New RecognitionBody objects get fresh identifiers and empty collections.
    /// </summary>
    public class RecognitionBodyImpl : RecognitionBodyFactoryImpl
    {
        public override RecognitionBody Create()
        {
            var res = base.Create();
            // Observable collections, so additions made later notify any bound views.
            res.AnchorDefs = new ObservableCollection<AnchorDef>();
            res.ZoneDefs = new ObservableCollection<ZoneDef>();
            res.TableDefs = new ObservableCollection<TableDef>();
            res.FaceLayouts = new ObservableCollection<FaceLayout>();
            res.FaceSamples = new ObservableCollection<FaceSample>();
            return res;
        }
    }
}
