/*
 * Wraps the single FaceSample node that shows the screenshot in the graph editor. Its position is
 * fixed at the origin, its size and key come from the sample's image and Guid, and it exposes the
 * image bytes for binding. With the one-argument constructor the sample stays null, so every
 * getter falls back to 0 or null.
 */
namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
	using System;
	using System.Windows;
	using RalviVik.Silverlight.Common;
	using RalviVik.Silverlight.GraphicalEditing;
	using RalviVik.Silverlight.SCConfigurator.Common;
	using RalviVik.Silverlight.SCConfigurator.Common.Enums;
	using RalviVik.Silverlight.SCConfigurator.Controls;
	using RalviVik.WAFServices.DataContracts.SmartConnect;

	public class ScreenshotVM : NodeVM
	{
		private FaceSample faceSample;

		public ScreenshotVM(NodeType type)
			: base(type)
		{
		}

		/// <summary>
		/// Stores the sample both in the typed field, which all getters read, and as WrappedNode
		/// for the base node view model.
		/// </summary>
		public ScreenshotVM(NodeType type, GraphVM graphVM, FaceSample faceSample)
			: this(type)
		{
			this.faceSample = faceSample;
			this.WrappedNode = faceSample;
			this.Graph = graphVM;
		}

		public FaceSample FaceSample
		{
			get
			{
				return this.faceSample;
			}
		}

		public byte[] ImageData
		{
			get
			{
				if (this.FaceSample != null)
				{
					return this.FaceSample.Image.Data;
				}

				return null;
			}
		}

		/// <summary>
		/// Raised by callers after they replace the image bytes, because ImageData has no setter
		/// that could raise it.
		/// </summary>
		public void RaiseImageDataChanged()
		{
			RaisePropertyChanged("ImageData");
		}

		public void RaiseAllPropertiesChanged()
		{
			// A null property name tells INotifyPropertyChanged listeners that every property has
			// changed.
			RaisePropertyChanged(null);
		}

		/// <summary>
		/// Always 0, matching the zero offsets of the Screenshot node type, so the screenshot stays
		/// at the canvas origin.
		/// </summary>
		public override double CanvasLeft
		{
			get
			{
				return 0;
			}
		}

		public override double CanvasTop
		{
			get
			{
				return 0;
			}
		}

		public override double Width
		{
			get
			{
				if (this.FaceSample != null)
				{
					return this.FaceSample.Image.Width;
				}

				return 0;
			}
		}

		public override double Height
		{
			get
			{
				if (this.FaceSample != null)
				{
					return this.FaceSample.Image.Height;
				}

				return 0;
			}
		}

		public override object Key
		{
			get
			{
				if (this.FaceSample != null)
				{
					return this.FaceSample.Guid;
				}

				return null;				
			}
			// Assignments are ignored, so the key is always the sample's Guid, or null without a
			// sample.
			set
			{
			}
		}
	}
}
