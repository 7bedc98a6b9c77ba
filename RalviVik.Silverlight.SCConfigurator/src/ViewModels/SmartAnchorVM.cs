/*
 * Exposes an Anchor and its AnchorDef to the graph editor. It maps the anchor's absolute position,
 * shifted by the node type's position offsets, to canvas coordinates, and rounds every geometry
 * value written back. Change events from the bounding box, the anchor and its definition are
 * re-raised under this view model's own property names. The technology index and the Name and
 * SearchString properties read from and write to the definition, with base or empty fallbacks when
 * no definition exists.
 */
namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using RalviVik.Silverlight.Common;
	using RalviVik.Silverlight.GraphicalEditing;
	using RalviVik.Silverlight.SCConfigurator.Common;
	using RalviVik.Silverlight.SCConfigurator.Common.Enums;
	using RalviVik.Silverlight.SCConfigurator.Controls;
	using RalviVik.WAFServices.DataContracts.SmartConnect;
	using RalviVik.Silverlight.SCConfigurator.Resources;
	using System.Windows.Threading;
	using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;
	using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;

	public class SmartAnchorVM : SCElementVM
	{
		private Anchor smartAnchor;

		public SmartAnchorVM(NodeType type)
			: base(type)
		{
		}

		public SmartAnchorVM(NodeType type, GraphVM graphVM, Anchor anchor)
			: this(type)
		{
			// Without an anchor (the one-argument constructor) every getter returns its fallback
			// and every setter does nothing, and no bounding-box handler is attached.
			this.smartAnchor = anchor;
			this.WrappedNode = anchor;
			this.Graph = graphVM;

			anchor.BoundingBox.PropertyChanged += this.BoundingBox_PropertyChanged;
		}

		/// <summary>
		/// Raises all four geometry properties for any bounding-box change, whatever property
		/// changed.
		/// </summary>
		private void BoundingBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.RaisePropertyChanged("CanvasTop");
			this.RaisePropertyChanged("CanvasLeft");
			this.RaisePropertyChanged("Width");
			this.RaisePropertyChanged("Height");
		}

		public Anchor SmartAnchor
		{
			get
			{
				return this.smartAnchor;
			}
		}

		public AnchorDef SmartAnchorDef
		{
			get
			{
				// Null when there is no anchor, and also when DefinitionCasted is null; all later
				// code checks this before use.
				return this.smartAnchor != null ? this.smartAnchor.DefinitionCasted : null;
			}
		}

		public override double CanvasLeft
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					// With AbsoluteLeft 100 and PositionOffsetX -25, CanvasLeft is 75.
					return this.SmartAnchor.AbsoluteLeft + this.NodeType.TypeDefinition.PositionOffsetX;
				}

				return 0;
			}
			set
			{
				if (this.SmartAnchor != null)
				{
					// Reverses the getter and rounds: setting 80.6 with offset -25 stores
					// Math.Round(105.6) = 106. Math.Round rounds halves to even, so 2.5 becomes 2.
					this.SmartAnchor.AbsoluteLeft = Math.Round(value - this.NodeType.TypeDefinition.PositionOffsetX);
				}
			}
		}

		public override double CanvasTop
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					return this.SmartAnchor.AbsoluteTop + this.NodeType.TypeDefinition.PositionOffsetY;
				}

				return 0;				
			}
			set
			{
				if (this.SmartAnchor != null)
				{
					this.SmartAnchor.AbsoluteTop = Math.Round(value - this.NodeType.TypeDefinition.PositionOffsetY);
				}
			}
		}

		public override double Width
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					return this.SmartAnchor.BoundingBox.Width;
				}

				return 0;				
			}
			set
			{
				if (this.SmartAnchor != null)
				{
					// Rounded to a whole number like the position; changing it raises the
					// bounding-box handler above.
					this.SmartAnchor.BoundingBox.Width = Math.Round(value);
				}
			}
		}

		public override double Height
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					return this.SmartAnchor.BoundingBox.Height;
				}

				return 0;				
			}
			set
			{
				if (this.SmartAnchor != null)
				{
					this.SmartAnchor.BoundingBox.Height = Math.Round(value);
				}
			}
		}

		public override object Key
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					return this.SmartAnchor.Guid;
				}

				return null;				
			}

			// Assignments are ignored, so the key is always the anchor's Guid, or null without an
			// anchor.
			set
			{				
			}
		}

		/// <summary>
		/// Subscribes to anchor and definition changes here rather than in the constructor, so
		/// forwarding starts only once this is called.
		/// </summary>
		internal override void RegisterLayoutEvents()
		{
			base.RegisterLayoutEvents();

			if (this.SmartAnchor != null)
			{
				this.SmartAnchor.PropertyChanged += this.Anchor_PropertyChanged;
			}

            if (this.SmartAnchorDef != null)
            {
                this.SmartAnchorDef.PropertyChanged += SmartAnchorDef_PropertyChanged;
            }
		}

		private void Anchor_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Text is forwarded, because Text and Info are the only anchor-backed properties
			// exposed here that the anchor can change.
			switch (e.PropertyName)
			{
				case "Text":
					this.OnPropertyChanged(e.PropertyName);
					break;
				default:
					break;
			}
		}

        void SmartAnchorDef_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			// SearchString and Name are forwarded because both properties below read through to
			// the definition.
			switch (e.PropertyName)
			{
                case "SearchString":
                    this.OnPropertyChanged(e.PropertyName);
                    break;
                case "Name":
					this.OnPropertyChanged(e.PropertyName);
                    break;
				default:
					break;
			}
        }

        public override ElementType ElementType
        {
            get
            {
                return ElementType.Anchor;
            }
        }

        public override string VMType
		{
			get
			{
				return this.GetType().Name;
			}
		}

        public override string ElementTypeText
        {
            get
            {
                // Looked up on every read, so it follows the current language of the
                // application-wide language handler.
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtAnchor");
            }
        }

		public override string Text
		{
			get
			{
				if (this.SmartAnchor != null)
				{
					return this.SmartAnchor.Text;
				}
				
				return base.Text;
			}
			// Assignments are ignored; the text shown always comes from the anchor when there is
			// one.
			set
			{
			}
		}

		public override string Info
		{
			get 
			{ 
				return this.Text;
			}
		}

		public override int SelectedTechnology
		{
			get
			{
				if (this.SmartAnchorDef != null)
				{
					// The index maps OCR to 0 and every other technology to 1; setting 1
					// always stores Barcode.
					switch (this.SmartAnchorDef.RecognitionTechnology)
					{
						case RecognitionTechnology.OCR:
							{
								return 0;
							}
						default:
							{
								return 1;
							}
					}
				}

				return base.SelectedTechnology;
			}
			set
			{
				// Values other than 0 and 1 are ignored and leave the technology unchanged.
				if (this.SmartAnchorDef != null)
				{
					switch (value)
					{
						case (0):
						{
							this.SmartAnchorDef.RecognitionTechnology = RecognitionTechnology.OCR;
							break;
						}
						case (1):
						{
							this.SmartAnchorDef.RecognitionTechnology = RecognitionTechnology.Barcode;
							break;
						}
						default:
						{
							break;
						}
					}
				}
			}
		}

        public override string Name
        {
            get
            {
                if (this.SmartAnchorDef != null)
                {
                    return this.SmartAnchorDef.Name;
                }
                return base.Name;
            }
            set
            {
                if (this.SmartAnchorDef != null)
                {
                    this.SmartAnchorDef.Name = value;
                }

                // The base name is updated even when the definition exists, so both stay equal for
                // later reads that fall back to the base.
                base.Name = value;
            }
        }

        public string SearchString
        {
            get
            {
                if (this.SmartAnchorDef != null)
                {
                    return this.SmartAnchorDef.SearchString;
                }
                // Without a definition the search string reads as empty and writes are dropped.
                return string.Empty;
            }
            set
            {
                if (this.SmartAnchorDef != null)
                {
                    this.SmartAnchorDef.SearchString = value;
                }
            }
        }
	}
}
