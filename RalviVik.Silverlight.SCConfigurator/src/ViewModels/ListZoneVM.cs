/*
 * View model that wraps a ListZone for the graphical editor. It exposes the zone's name,
 * recognition technology, size and key as bindable properties. Each property reads from or writes
 * to the wrapped ListZone or its ListZoneDef, and falls back to the base ZoneVM value when either
 * is missing. The three-argument constructor stores the zone and its graph, and
 * RegisterLayoutEvents must then be called before Text changes on the zone are relayed. The Width
 * and Height setters clamp each new value to limits taken from the owning SCGraphVM.
 */
using System;
using System.ComponentModel;
using System.Windows;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    public class ListZoneVM : ZoneVM
    {
        #region fields
        /// <summary>
        /// The wrapped zone. It stays null when the one-argument constructor is used, and every
        /// property then takes its fallback path.
        /// </summary>
        private ListZone listZone;

        #endregion

        #region constructor

        public ListZoneVM(NodeType type) : base(type) { }

        /// <summary>
        /// Chains to the type-only constructor, then sets the wrapped node and graph. Graph must be
        /// an SCGraphVM, or the Width and Height setters fail on their cast.
        /// </summary>
        public ListZoneVM(NodeType type, GraphVM graphVM, ListZone listZone)
            : this(type)
        {
            this.listZone = listZone;
            WrappedNode = listZone;
            Graph = graphVM;
        }

        #endregion

        #region methods

        internal override void RegisterLayoutEvents()
        {
            base.RegisterLayoutEvents();
            if (ListZone != null)
            {
                ListZone.PropertyChanged += Zone_PropertyChanged;
            }
        }

        /// <summary>
        /// Only "Text" notices are re-raised, under the same property name; any other property
        /// change on the zone is ignored.
        /// </summary>
        void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Text":
                    this.OnPropertyChanged(e.PropertyName);
                    break;
            }
        }
        #endregion

        #region properties

        public override ElementType ElementType
        {
            get
            {
                return ElementType.ListZone;
            }
        }

        public override string ElementTypeText
        {
            get { return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtListZone"); }
        }

        /// <summary>
        /// OCR maps to index 0 and any other technology reads as 1. The setter accepts only 0 or 1,
        /// so other values leave the technology unchanged, and with no definition the setter does
        /// nothing.
        /// </summary>
        public override int SelectedTechnology
        {
            get
            {
                if (ListZoneDef != null)
                {
                    if (ListZoneDef.RecognitionTechnology == RecognitionTechnology.OCR)
                        return 0;
                    else return 1;
                }
                return base.SelectedTechnology;
            }
            set
            {
                if (ListZoneDef != null)
                {
                    if (value == 0)
                    {
                        ListZoneDef.RecognitionTechnology = RecognitionTechnology.OCR;
                    }
                    else if (value == 1)
                    {
                        ListZoneDef.RecognitionTechnology = RecognitionTechnology.Barcode;
                    }
                }
            }
        }

        /// <summary>
        /// The setter writes both the definition and the base value, so the base stays in step for
        /// when no definition is present.
        /// </summary>
        public override string Name
        {
            get
            {
                if (ListZoneDef != null)
                {
                    return ListZoneDef.Name;
                }
                return base.Name;
            }
            set
            {
                if (ListZoneDef != null)
                {
                    ListZoneDef.Name = value;
                }
                base.Name = value;
            }
        }

        public ListZone ListZone
        {
            get { return listZone; }
        }

        public ListZoneDef ListZoneDef
        {
            get
            {
                // A null zone yields a null definition, which sends Name and SelectedTechnology to
                // their base fallbacks.
                return listZone != null ? listZone.DefinitionCasted : null;
            }
        }

        public override double Width
        {
            get
            {
                if (ListZone != null)
                    return ListZone.BoundingBox.Width;
                return 0;
            }
            // The allowed rect is used as a range, not as a position: Left is the smallest width
            // and Right the largest. For example, with Left 10 and Right 200, a value of 250
            // becomes 200, 7 becomes 10, and 55.5 rounds to 56 before it is stored.
            set
            {
                if (ListZone != null)
                {
                    SCGraphVM currentScGraphVm = (SCGraphVM)Graph;
                    Rect rect = currentScGraphVm.GetAllowedElementSizes(this);
                    double newValue = Math.Max(value, rect.Left);
                    newValue = Math.Min(newValue, rect.Right);
                    ListZone.BoundingBox.Width = Math.Round(newValue);
                    OnPropertyChanged("MaxLeft");
                }
            }
        }

        public override double Height
        {
            get
            {
                if (ListZone != null)
                    return ListZone.BoundingBox.Height;
                return 0;
            }
            // Uses the same clamping as Width, with Top as the smallest height and Bottom as the
            // largest.
            set
            {
                if (ListZone != null)
                {
                    SCGraphVM currentScGraphVm = (SCGraphVM)Graph;
                    Rect rect = currentScGraphVm.GetAllowedElementSizes(this);
                    double newValue = Math.Max(value, rect.Top);
                    newValue = Math.Min(newValue, rect.Bottom);
                    ListZone.BoundingBox.Height = Math.Round(newValue);
                    OnPropertyChanged("MaxTop");
                }
            }
        }

        /// <summary>
        /// The key is the zone's Guid, or null with no zone; assignments to it are discarded.
        /// </summary>
        public override object Key
        {
            get
            {
                if (ListZone != null)
                    return ListZone.Guid;
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public override string Info
        {
            get
            {
                return string.Empty;
            }
        }    
        #endregion
    }
}
