/*
 * A recognition graph that passes every constructor argument to the base unchanged, treats its
 * model as an identification editor model, and looks up its graph type by a fixed key.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

namespace RalviVik.Printer.Configurator.Model
{
    public class IdentificationGraph : RecognitionGraph
    {

        public IdentificationGraph(Mode mode, RalviVik.Silverlight.GraphicalEditing4.Model model, 
            RecognizeActConfig recActConfig,
            FaceLayout faceLayout, PageInfo pageInfo,
            ObservableCollection<Overlay> overlays,
            FaceSample faceSample)
            : base(mode, model, recActConfig, faceLayout, pageInfo, overlays, faceSample) {
        }

        public IdentificationEditorModel IdentificationEditorModel
        {
            // The as cast returns null instead of throwing when Model is some other type.
            get { return Model as IdentificationEditorModel; }
        }

        protected override GraphType GetGraphType()
        {
            // The key is a fixed string, so renaming the class does not change the lookup.
            return Model.Type.GetGraphType("IdentificationGraph");
        }
    }
}
