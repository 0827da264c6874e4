/*
 * Holds one weighted edge as its source node, target node and weight; the constructor takes the
 * source before the target.
 */
namespace ADTlib
{
    public class Edge<TNode, TEdge>
    {
        //fields
        public TNode toNode;
        public TNode fromNode;
        public TEdge edge;

        //constructor
        public Edge(TNode fromNode, TNode toNode, TEdge edge)
        {
            this.toNode = toNode;
            this.fromNode = fromNode;
            this.edge = edge;
        }
    }
}
