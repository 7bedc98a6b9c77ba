/*
 * Stores a zoom rate and shows it as a whole-number percentage, raising change notices for both on
 * every set.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomToolButtonVM : FunctionToolButtonVM
	{
		private double zoomRate;

		public ZoomToolButtonVM( EditorToolsVM container, ToolDefinition toolDef )
			: base( container, toolDef )
		{			
		}

		public double ZoomRate
		{
			get { return zoomRate; }
			set
			{
				zoomRate = value;
				RaisePropertyChanged( "ZoomRate" );
				// The percentage is derived from the rate, so its bindings need this notice too.
				RaisePropertyChanged( "ZoomRatePercentage" );
			}
		}

		public string ZoomRatePercentage
		{
			// A rate of 1.234 becomes 123.4, which rounds to "123%".
			get { return Math.Round( zoomRate * 100 ) + "%"; }
		}
	}
}
