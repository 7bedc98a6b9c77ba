/*
 * Holds a list of graphs; construction creates one empty graph, adds it to the list and makes it
 * current, so CurrentGraph is set once and never null.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class Model
    {
        private List<Graph> graphs;
        private Graph currentGraph;

        public Model()
        {
            graphs = new List<Graph>();
            currentGraph = new Graph();
            graphs.Add(currentGraph);
        }

        public List<Graph> Graphs
        {
            get { return graphs; }
        }

        public Graph CurrentGraph
        {
            get { return currentGraph; }
        }
    }
}
