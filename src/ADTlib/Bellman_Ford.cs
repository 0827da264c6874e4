/*
 * Computes single-source shortest distances over a float-weighted graph by repeated edge
 * relaxation, then prints them. The constructor seeds every node at int.MaxValue, stored as a
 * float. Run sets the start node to 0, relaxes every neighbour edge of every node on each pass,
 * and then calls display. display prints the distances as name: distance pairs joined by " | ".
 */
namespace ADTlib;

public class Bellman_Ford
{
    private Graph<float> g;
    private Dictionary<Node<float>, float> shortestPaths = new Dictionary<Node<float>, float>();
    private int infinity = int.MaxValue;

    public Bellman_Ford(Graph<float> g)
    {
        this.g = g;
        for (int i = 0; i < g.nodes.Count(); i++)
        {
            shortestPaths.Add(g.nodes[i], infinity);
        }
    }

    public void Run(string startNode)
    {
        // An unknown start name yields a null node, which has no entry in shortestPaths, so this
        // lookup throws.
        shortestPaths[g[startNode]] = 0;
        Dictionary<Node<float>, float> oldShortestPaths = new Dictionary<Node<float>, float>();
        // valuesChanging compares the two values lists by reference. The two dictionaries here are
        // separate objects, so it returns true on each pass and the loop runs nodes.Count() - 1
        // passes. That is enough for a path of up to that many edges to settle.
        for(int i = 0; i < g.nodes.Count() - 1 && valuesChanging(oldShortestPaths, shortestPaths) == true; i++){
            for (int j = 0; j < g.nodes.Count(); j++)
            {
                Node<float> node = g.nodes[j];
                for (int k = 0; k < node.neighbours.Count(); k++)
                {
                    Node<float> toNode = g[node.neighbours.keys[k]];

                    // k is an int, so node.neighbours[k] uses the positional indexer and reads the
                    // weight at position k, which matches keys[k].
                    if (shortestPaths[node] + node.neighbours[k] < shortestPaths[toNode])
                    {
                        shortestPaths[toNode] = shortestPaths[node] + node.neighbours[k];
                    }
                }
            }
        }
        display();
    }
    internal bool valuesChanging(Dictionary<Node<float>, float> oldValues, Dictionary<Node<float>, float> newValues){
        return !(oldValues.values == newValues.values);
    }

    private void display()
    {
        List<string> pathStreams = new List<string>();
        string final = "";

        // display needs at least one node; with none, the final index below is -1 and the access
        // throws.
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
