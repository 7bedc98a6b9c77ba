/*
 * Wraps an item zone as a graph node view model. Width and height are read from and written to the
 * zone's bounding box, with writes clamped to the size range the SCGraphVM allows and rounded to
 * whole units. Name and recognition technology pass through to the zone's definition, and text
 * changes on the zone are forwarded as change notifications once RegisterLayoutEvents has
 * subscribed. Without an item zone, sizes read 0, the key is null and the other properties fall
 * back to SCElementVM.
 */
using System;
using System.Linq;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;
using System.ComponentModel;

using System.Windows.Controls;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;

using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.ViewModels;
using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;


namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
    public class ItemZoneVM : ZoneVM {
        #region Properties
        ItemZone itemZone;
        #endregion

        #region Constructors
        public ItemZoneVM(NodeType type) : base(type) {
        }

        /// <summary>
        /// The item zone is stored before WrappedNode is set, so ItemZone already returns it if a
        /// "WrappedNode" change runs RegisterLayoutEvents.
        /// </summary>
        public ItemZoneVM(NodeType type, GraphVM graphVM, ItemZone itemZone)
            : this(type) {
                this.itemZone = itemZone;
                WrappedNode = itemZone;
                Graph = graphVM;
            }

        #endregion

        #region Public Properties
        public ItemZone ItemZone {
            get { return itemZone; }
        }

        public ItemZoneDef ItemZoneDef {
            // Null when no item zone is set.
            get { return itemZone != null ? itemZone.DefinitionCasted : null; }
        }

        public override double Width {
            get {
                if (ItemZone != null) {
                    return ItemZone.BoundingBox.Width;
                }
                return 0;
            }
            // The allowed-sizes rectangle is read as a range: Left is the smallest width and Right
            // the largest. With Left 10 and Right 200, a value of 250.6 stores 200, 4 stores 10
            // and 55.4 stores 55. MaxLeft is raised because the largest left position depends on
            // the width.
            set {
                if (ItemZone != null) {
                    SCGraphVM graph = (SCGraphVM)Graph;
                    Rect r = graph.GetAllowedElementSizes(this);
                    double w = Math.Max(value, r.Left);
                    w = Math.Min(w, r.Right);
                    ItemZone.BoundingBox.Width = Math.Round(w);
                    OnPropertyChanged("MaxLeft");
                }
            }
        }

        public override double Height {
            get {
                if (ItemZone != null) {
                    return ItemZone.BoundingBox.Height;
                }
                return 0;
            }
            // Same clamping as Width, using Top and Bottom of the allowed sizes as the height
            // range, then rounding.
            set {
                if (ItemZone != null) {
                    SCGraphVM graph = (SCGraphVM)Graph;
                    Rect r = graph.GetAllowedElementSizes(this);
                    double h = Math.Max(value, r.Top);
                    h = Math.Min(h, r.Bottom);
                    ItemZone.BoundingBox.Height = Math.Round(h);
                    OnPropertyChanged("MaxTop");
                }
            }
        }

        /// <summary>
        /// The zone's Guid identifies the node; writes are ignored.
        /// </summary>
        public override object Key {
            get {
                if (ItemZone != null) {
                    return ItemZone.Guid;
                }
                return null;
            }
            set {
            }
        }

        /// <summary>
        /// Adds a subscription to the zone itself, on top of the bounding box subscription the base
        /// makes.
        /// </summary>
        internal override void RegisterLayoutEvents() {
            base.RegisterLayoutEvents();
                if (ItemZone != null) {
                    ItemZone.PropertyChanged += new PropertyChangedEventHandler(Zone_PropertyChanged);
                }
            }
        #endregion

        #region Private and internal Methods
        /// <summary>
        /// Only "Text" is passed on; other zone property changes are dropped here.
        /// </summary>
        void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
				case "Text":
                    OnPropertyChanged(e.PropertyName);
                    break;
            }
        }
        #endregion

        #region Public Properties
        public override ElementType ElementType {
            get { return (ElementType.ItemZone); }
        }

        public override string ElementTypeText {
            get {
                return (App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtItemZone"));
            }
        }

        /// <summary>
        /// Maps the definition's technology to an index: OCR is 0 and every other technology is 1;
        /// without a definition the base gives -1.
        /// </summary>
        public override int SelectedTechnology {
            get {
                if (ItemZoneDef != null)
                {
                    if (ItemZoneDef.RecognitionTechnology == RecognitionTechnology.OCR)
                        return 0;
                    else
                        return 1;
                }
                else
                    return base.SelectedTechnology;
            }
            set {

                // Only 0 and 1 are mapped; any other index, or a missing definition, leaves the
                // technology unchanged.
                if (ItemZoneDef != null)
                {
                    if (value == 0)
                        ItemZoneDef.RecognitionTechnology = RecognitionTechnology.OCR;
                    else if (value == 1)
                        ItemZoneDef.RecognitionTechnology = RecognitionTechnology.Barcode;
                }
            }
        }

		public override string Name
		{
			get
			{
				if (ItemZoneDef != null)
					return ItemZoneDef.Name;
				return base.Name;
			}
			// The base setter is called even when the definition takes the name, because it raises
			// the "Name" change.
			set
			{
				if (ItemZoneDef != null)
					ItemZoneDef.Name = value;
				base.Name = value;
			}
		}
        #endregion
    }
}
