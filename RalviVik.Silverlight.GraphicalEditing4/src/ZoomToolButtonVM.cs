/*
 * View model for a zoom tool button. It holds the current zoom rate, exposes it as a rounded
 * percentage string, and provides a translated tooltip fetched once at construction.
 */
using System.Windows;
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ZoomToolButtonVM : FunctionToolButtonVM
    {
        private double zoomRate;

        private string currentZoomRateToolTip;

        public ZoomToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        {
            currentZoomRateToolTip = container.ModelVM.Model.GetTranslation(StringName.CurrentZoomRateTooltip, null);
        }

        public double ZoomRate
        {
            get { return zoomRate; }
            // Also raises ZoomRatePercentage, since that string is derived from zoomRate and has
            // no setter of its own.
            set
            {
                zoomRate = value;
                RaisePropertyChanged("ZoomRate");
                RaisePropertyChanged("ZoomRatePercentage");
            }
        }

        public string ZoomRatePercentage
        {
            get
            {
                return Math.Round(zoomRate * 100).ToString() + "%";
            }
        }

        public string CurrentZoomRateToolTip
        {
            get
            {
                return currentZoomRateToolTip;
            }
        }
    }
}
