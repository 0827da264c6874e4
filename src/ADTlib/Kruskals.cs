/*
 * Builds a minimum spanning forest of a float graph in the style of Kruskal's algorithm, keeping
 * each growing tree as its own Graph in subGraphs. main sorts the input graph's edgeList by weight
 * in place and seeds the first tree with the lightest edge. It then feeds edges in ascending order
 * to createEdge until subGraphs[0] holds as many nodes as the input graph. For each edge,
 * createEdge decides whether to skip it, merge two trees, start a tree or extend one.
 */
namespace ADTlib;

public class Kruskals
{
    private Graph<float> g;
    private Graph<float> MST = new Graph<float>();
    private List<Node<float>> freeNodes = new List<Node<float>>();
    private List<Graph<float>> subGraphs = new List<Graph<float>>();

    public Kruskals(Graph<float> g){
        this.g = g;
    }
    public void main(){
        sort();

        Graph<float> subGraph = new Graph<float>();
        // With the default graph, the seed is one of the two weight-3 records between d and e. The
        // loop then starts again at index 0, where that record finds both ends in the same tree
        // and is skipped.
        subGraph.addNode(g.edgeList[0].toNode.name);
        subGraph.addNode(g.edgeList[0].fromNode.name);
        subGraph.addEdge(g.edgeList[0].toNode.name, g.edgeList[0].fromNode.name, g.edgeList[0].edge);
        subGraphs.Add(subGraph);

        int i = 0;
        // The loop ends only when subGraphs[0] covers every node, so the input must be connected;
        // each edge index is read once.
        while(subGraphs[0].nodes.Count() < g.nodes.Count()){
            createEdge(new Node<float>[] {g.edgeList[i].toNode, g.edgeList[i].fromNode}, g.edgeList[i].edge);
            
            i++;
        }
    }
    public void createEdge(Node<float>[] nodes, float weight){
        int node0index = -1;
        int node1index = -1;

        // If a name appears in several trees, the last tree holding it is the one recorded.
        for(int j = 0; j < subGraphs.Count(); j++){
            if(subGraphs[j].nodeExists(nodes[0].name)){
                node0index = j;
            }if(subGraphs[j].nodeExists(nodes[1].name)){
             node1index = j;
            }
        }
        // Both ends are already in one tree, so the edge would close a cycle and is dropped.
        if(node1index == node0index && node0index != -1){
            return;
        }else if(node1index != -1 && node0index != -1){
            
            // Merges the second tree into the first through join, which also adds the connecting
            // edge, then drops the absorbed tree.
            subGraphs[node0index].join(subGraphs[node1index], nodes[0].name, nodes[1].name, weight);
            subGraphs.RemoveAt(node1index);
            return;
        }else if(node0index == -1 && node1index == -1){
            Graph<float> subGraph = new Graph<float>();
            subGraph.addNode(nodes[0].name);
            subGraph.addNode(nodes[1].name);
            subGraph.addEdge(nodes[1].name, nodes[0].name, weight);
            subGraphs.Add(subGraph);
            return;
        }else if(node0index != -1){
            // Only one end is in a tree: the other node is added to that tree along with the edge.
            subGraphs[node0index].addNode(nodes[1].name);
            subGraphs[node0index].addEdge(nodes[1].name, nodes[0].name, weight);
            return;
        }else if(node1index != -1){
            subGraphs[node1index].addNode(nodes[0].name);
            subGraphs[node1index].addEdge(nodes[0].name, nodes[1].name, weight);
            return;
        }
    }
    public void Display(){
        Console.WriteLine(subGraphs[0].ToString());
    }
    /// <summary>
    /// Selection sort over parallel lists of endpoint pairs and weights, swapped together so each
    /// pair keeps its weight. For example, weights 8, 13, 3 become 3, 13, 8 after the first pass
    /// and 3, 8, 13 after the second.
    /// </summary>
    internal void sort(){
        List<Node<float>[]> edges = getEdges();
        List<float> weights = getWeights();
        
        int minIndex;
        
        Node<float>[] tempEdges;
        float tempWeights;
        
        for(int i = 0; i < edges.Count(); i++){
            minIndex = i;
            for(int j = i+1; j < edges.Count(); j++){
                if(weights[j] < weights[minIndex]){
                    minIndex = j;
                }
            }
            tempEdges = edges[i];
            edges[i] = edges[minIndex];
            edges[minIndex] = tempEdges;

            tempWeights = weights[i];
            weights[i] = weights[minIndex];
            weights[minIndex] = tempWeights;
        }
        // Writes the sorted order back as new Edge records, so the input graph's edgeList itself
        // ends up sorted.
        setEdges(edges, weights);
    }
    private List<Node<float>[]> getEdges(){
        List<Node<float>[]> final = new List<Node<float>[]>();

        for(int i = 0; i < g.edgeList.Count(); i++){
            // Pairs are stored as [source, target], matching the constructor order that setEdges
            // uses, so each edge keeps its direction.
            final.Add(new Node<float>[] {g.edgeList[i].fromNode, g.edgeList[i].toNode});
        }
        return final;
    }
    private List<float> getWeights(){
        List<float> final = new List<float>();
        for(int i = 0; i < g.edgeList.Count(); i++){
            final.Add(g.edgeList[i].edge);
        }
        return final;
    }
    private List<Node<float>[]> setEdges(List<Node<float>[]> edges, List<float> weights){
        for(int i = 0; i < g.edgeList.Count(); i++){
            g.edgeList[i] = new Edge<Node<float>, float>(edges[i][0], edges[i][1], weights[i]);
        }
        return edges;
    }
}
