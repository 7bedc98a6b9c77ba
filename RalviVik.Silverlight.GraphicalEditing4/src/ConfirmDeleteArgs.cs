/*
 * Argument types for asking whether a link or node may be deleted from a graph view model, each
 * carrying a callback typed to its own args.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public abstract class ConfirmDeleteElementArgs
    {
        public GraphVM GraphVM { get; set; }
    }

    public class ConfirmDeleteLinkArgs : ConfirmDeleteElementArgs
    {
        public LinkVM LinkVM { get; set; }
        public Action<ConfirmDeleteLinkArgs> Callback { get; set; }
    }

    public class ConfirmDeleteNodeArgs : ConfirmDeleteElementArgs
    {
        public NodeVM NodeVM { get; set; }
        public Action<ConfirmDeleteNodeArgs> Callback { get; set; }
    }
}
