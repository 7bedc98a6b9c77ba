/*
 * Stores a graph as a node list and a link list, both created empty and returned directly, so
 * callers edit the lists in place.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class Graph
    {
        private List<Node> nodes;
        private List<Link> links;

        public Graph()
        {
            nodes = new List<Node>();
            links = new List<Link>();
        }

        public List<Node> Nodes
        {
            get { return nodes; }
        }

        public List<Link> Links
        {
            get { return links; }
        }
    }
}
