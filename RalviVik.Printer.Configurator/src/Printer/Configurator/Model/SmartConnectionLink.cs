/*
 * Graph link of type "SmartConnection" between two nodes over a Connection. Whether it can be
 * edited depends only on the mode: it is disabled when the mode will clear the parent process's
 * activity-overlap activity on save. The property cannot be set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

namespace RalviVik.Printer.Configurator.Model
{
    public class SmartConnectionLink : LinkBase
    {
        public SmartConnectionLink(Graph graph)
            : base(graph)
        { }

        /// <summary>
        /// Passes mode and parent process to the base, and IsEnabled later reads them through Mode
        /// and ParentProcess.
        /// </summary>
        public SmartConnectionLink(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Graph graph, Node source, Node target, Connection connection)
            : base(mode, parentProcessType, parentProcess, graph, source, target, connection)
        { }

        protected override LinkType GetLinkType()
        {
            return Graph.Model.Type.GetLinkType("SmartConnection");
        }

        public override bool IsEnabled
        {
            get
            {
                bool isActivityCleared = this.Mode.WillActivityBeClearedOnSave(this.ParentProcess, ProcessType.ACTIVITY_OVERLAP);

                // Wenn Indexing aufgeheitert wurde, so darf Activity Overlapping nicht konfiguriert werden.
                if (isActivityCleared)
                {
                    return false;
                }

                return true;
            }
            // Any assignment throws, so callers must change the mode or process state instead of
            // the link.
            set
            {
                throw new NotSupportedException("IsEnabled property of the SmartConnectionLink cannot be set directly. It is determined by the Mode.");
            }
        }
    }
}
