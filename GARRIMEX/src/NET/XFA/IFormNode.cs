/*
 * Common base of form nodes: the node kind, its name, its SOM path and a settable presence. Nodes
 * are disposable.
 */
using System;

namespace GARRIMEX.NET.XFA
{
    public interface IFormNode: IDisposable
    {
        form_node NodeType { get; }
        string Name { get; }
        string SomExpression { get; }
        attr_presence Presence { set; get; }
    }
}
