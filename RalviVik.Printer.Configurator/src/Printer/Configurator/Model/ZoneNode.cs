/*
 * A graph node that edits a recognition zone in place. Its position, size, text and name read and
 * write the zone's bounding box, text and definition rather than fields of its own, and the zone
 * object is the node's key. The geometry and name setters raise the node's PropertyChanged for the
 * changed property. The Text setter raises nothing itself; a text change reaches the node only
 * through the zone's own PropertyChanged event.
 */
using System.ComponentModel;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;
using Zone = RalviVik.Jobs.Config.Zone;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Graph node for a zone of the recognition configuration; its position and size are stored
    /// directly in the zone's bounding box, and its text is the zone's recognized text.
    /// </summary>
    public abstract class ZoneNode : NodeBase
    {
        private Zone zone;

        public ZoneNode(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Zone zone, Graph graph)
            : base(mode, parentProcessType, parentProcess, graph)
        {
            this.zone = zone;
            // Recognition sets Zone.Text; the node passes that change on as its own Text.
            this.zone.PropertyChanged += Zone_PropertyChanged;
        }

        public Zone Zone
        {
            get { return zone; }
        }

        /// <summary>
        /// The zone object is the key, so two nodes built over the same zone share a key.
        /// </summary>
        public override object Key
        {
            get { return zone; }
        }

        public override double Width
        {
            get { return Zone.BoundingBox.Width; }
            set
            {
                Zone.BoundingBox.Width = value;
                OnPropertyChanged("Width");
            }
        }

        public override double Height
        {
            get { return Zone.BoundingBox.Height; }
            set
            {
                Zone.BoundingBox.Height = value;
                OnPropertyChanged("Height");
            }
        }

        public override double Left
        {
            get { return Zone.BoundingBox.Left; }
            set
            {
                Zone.BoundingBox.Left = value;
                OnPropertyChanged("Left");
            }
        }

        public override double Top
        {
            get { return Zone.BoundingBox.Top; }
            set
            {
                Zone.BoundingBox.Top = value;
                OnPropertyChanged("Top");
            }
        }

        public override string Text
        {
            get { return Zone.Text; }
            set
            {
                // Raises nothing here; the node's Text change is raised only if the zone reports
                // "Text" to Zone_PropertyChanged.
                Zone.Text = value;
            }
        }

        public override string Name
        {
            get { return Zone.Definition == null ? null : Zone.Definition.Name; }
            set
            {
                // Without a definition the new name is dropped and the getter keeps returning
                // null, but Name is still reported as changed.
                if (Zone.Definition != null)
                {
                    Zone.Definition.Name = value;
                }
                OnPropertyChanged("Name");
            }
        }

        private void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                OnPropertyChanged("Text");
            }
        }
    }
}
