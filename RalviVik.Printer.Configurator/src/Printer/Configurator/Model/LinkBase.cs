using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Base of the links that stand for a connection of the configuration (a zone connected to a
    /// target); it knows the mode and the process that owns the connection.
    /// </summary>
    public abstract class LinkBase : Link
    {
        private Mode mode;
        private ProcessType parentProcessType;
        private ProcessDef parentProcess;
        private Connection connection;

        public LinkBase(Graph graph)
            : base(graph)
        {
        }

        public LinkBase(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Graph graph, Node source, Node target, Connection connection)
            : base(graph, source, target)
        {
            this.mode = mode;
            this.parentProcessType = parentProcessType;
            this.parentProcess = parentProcess;
            this.connection = connection;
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

        public Connection Connection
        {
            get { return connection; }
        }
    }
}
