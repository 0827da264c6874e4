/*
 * Computes shortest distances from a start node with a recursive greedy expansion, then prints
 * them. Run seeds every node at int.MaxValue, sets the start to 0 and calls updateNeighbourPaths.
 * That method marks a node visited, relaxes its outgoing edges and records the edges leaving each
 * reached neighbour. findShortestEdge then picks the next node and recurses back into
 * updateNeighbourPaths, so the recursion depth grows with the number of visited nodes. The
 * collections are fields that Run does not clear.
 */
namespace ADTlib;

public class Dijkstras
{
    private Graph<float> g;
    private Dictionary<Node<float>[], float> foundEdges = new Dictionary<Node<float>[], float>();
    private List<Node<float>> visitedNodes = new List<Node<float>>();
    private Dictionary<Node<float>, float> shortestPaths = new Dictionary<Node<float>, float>();
    private int infinity = int.MaxValue;

    public Dijkstras(Graph<float> g)
    {
        this.g = g;
    }

    public void Run(string startNode)
    {
        for (int i = 0; i < g.nodes.Count(); i++)
        {
            shortestPaths.Add(g.nodes[i], infinity);
        }
        shortestPaths[g[startNode]] = 0;
        updateNeighbourPaths(g[startNode]);
        display();
    }
    internal void updateNeighbourPaths(Node<float> node){
        visitedNodes.Add(node);
        
        for (int i = 0; i < node.neighbours.Count(); i++)
            {
                float newPath = shortestPaths[node] + node.neighbours.values[i];
                Node<float> toNode = g[node.neighbours.keys[i]];
                float pastPath = shortestPaths[toNode];
                
                if (newPath < pastPath)
                {
                    shortestPaths[toNode] = newPath;
                }
                
                // Each reached neighbour that has an edge to an unvisited node is listed in
                // foundEdges, and only listed nodes can be chosen next. A new array is made per
                // edge, and arrays compare by reference, so repeated edges are added again rather
                // than merged.
                for (int j = 0; j < toNode.neighbours.Count(); j++)
                {
                    Node<float> edge = g[toNode.neighbours.keys[j]];
                    float weight = toNode.neighbours[j];
                    
                    if (!visitedNodes.Contains(edge))
                    {
                        foundEdges.Add(new Node<float>[] { toNode, edge }, weight);
                    }
                }
            }
            findShortestEdge();
    }

    internal void findShortestEdge()
    {
        Node<float>[] shortestEdge = new Node<float>[2];
        float minDist = infinity;
        for (int i = 0; i < foundEdges.Count(); i++)
        {
            // The choice uses the distance of the edge's first node, the neighbour reached
            // earlier, rather than the stored weight. The smallest such distance among unvisited
            // nodes wins.
            if (shortestPaths[foundEdges.keys[i][0]] < minDist && !visitedNodes.Contains(foundEdges.keys[i][0]))
            {
                shortestEdge = foundEdges.keys[i];
                minDist = shortestPaths[foundEdges.keys[i][0]];
            }
        }
        // When no candidate is both unvisited and below infinity, minDist stays at infinity and
        // the recursion unwinds.
        if(minDist < infinity){
            updateNeighbourPaths(shortestEdge[0]);
        }
    }
    private void display()
    {
        List<string> pathStreams = new List<string>();
        string final = "";

        for (int i = 0; i < shortestPaths.keys.Count(); i++)
        {
            pathStreams.Add(shortestPaths.keys[i].name + ": " + shortestPaths.values[i]);
        }
        for (int i = 0; i < pathStreams.Count()-1; i++)
        {
            final += pathStreams[i] + " | ";
        }
        Console.WriteLine(final + pathStreams[pathStreams.Count() - 1]);
    }
}
