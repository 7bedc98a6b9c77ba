/*
 * A ZoneView subclass whose constructors all chain to the parameterless one, so DefaultStyleKey is
 * set before anything else. The other constructors then store a creation-animation flag, a node
 * view model, or a node together with the graph view that hosts it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;
using GalaSoft.MvvmLight.Command;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using RalviVik.Silverlight.Common;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.Controls;

namespace RalviVik.Printer.Configurator.Controls
{
    public class BarcodeZoneView : ZoneView
    {
        public BarcodeZoneView()
        {
            DefaultStyleKey = typeof(BarcodeZoneView);
        }

        public BarcodeZoneView(Boolean useAsCreationAnimation)
            : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public BarcodeZoneView(NodeVM node)
            : this()
        {
            Node = node;
        }

        /// <summary>
        /// Chains through the node constructor, so Node is assigned before GraphView.
        /// </summary>
        public BarcodeZoneView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }
    }
}
