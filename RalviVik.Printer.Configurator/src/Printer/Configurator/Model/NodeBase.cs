using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Base of the configuration nodes: a graph node that knows the mode and the process (and its
    /// type) that owns the configured element, so it can ask the mode whether it may be edited.
    /// </summary>
    public abstract class NodeBase : Node
    {
        private Mode mode;
        private ProcessType parentProcessType;
        private ProcessDef parentProcess;

        public NodeBase(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Graph graph)
            : base(graph)
        {
            this.mode = mode;
            this.parentProcessType = parentProcessType;
            this.parentProcess = parentProcess;
        }

        public Mode Mode
        {
            get { return mode; }
        }

        public ProcessType ParentProcessType
        {
            get { return parentProcessType; }
        }

        public ProcessDef ParentProcess
        {
            get { return parentProcess; }
        }
    }
}
