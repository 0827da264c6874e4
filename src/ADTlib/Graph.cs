/*
 * Stores a graph as a list of nodes, each holding a name-to-weight map of its neighbours, plus an
 * edgeList of Edge records. Nodes are found by name with a linear scan. addEdge, deleteEdge and
 * removeNode update both the neighbour maps and edgeList so the two stay in step. join appends
 * another graph's nodes and edges and links them, and defaultGraph builds a fixed example into
 * exampleGraph.
 */
namespace ADTlib;

public class Graph<TEdge>
{

    //fields
    public Node<TEdge> startNode;
    public Node<TEdge> endNode;
    public List<Node<TEdge>> nodes = new List<Node<TEdge>>();

    //indexer
    public Node<TEdge> this[string key]
    {
        get { return getNode(key); }
    } 
    //methods
    public void addNode(string name, string content = "")
    {
        // Names act as unique keys: adding an existing name is ignored.
        if(!nodeExists(name)){
        Node<TEdge> node = new Node<TEdge>(name, content);
            nodes.Add(node);
        }
    }
    public void removeNode(string key){
        // An unknown key gives null here, and nothing is removed from nodes.
        nodes.Remove(getNode(key), 1);
        
        // After the removal, each remaining node gets its new position in index and drops its
        // neighbour entry for the removed name. It also loses every edgeList record between it and
        // the removed node. j advances only when nothing was removed, so shifted records are still
        // checked.
        for(int i = 0; i < nodes.Count(); i++){
            nodes[i].index = i;
            nodes[i].removeEdge(key);

            int j = 0;
            while(j < edgeList.Count()){
                string[] edge = new string[] {edgeList[j].toNode.name, edgeList[j].fromNode.name};
                if(edge.Contains(key) && edge.Contains(nodes[i].name)){
                    edgeList.RemoveAt(j);
                }else{
                    j++;
                }
            }
        }
    }
    public Node<TEdge> getNode(string Name)
    {
        // getNodeNames builds a fresh array on each call, so every name lookup is linear in the
        // node count; the first matching name wins.
        int nodeIndex = Array.FindIndex(getNodeNames(), x => x == Name);
        if (nodeIndex != -1)
        {
            return nodes[nodeIndex];
        }
        return null;
    }
    public int getNodeIndex(Node<TEdge> node){
        if(nodeExists(node.name)){
            return Array.FindIndex(getNodeNames(),x => x == node.name);
        }
        return -1;
    }
    public bool nodeExists(string name){
        if(getNodeNames().Contains(name)){
            return true;
        }
        return false;
    }
    public List<Edge<Node<TEdge>, TEdge>> edgeList = new List<Edge<Node<TEdge>, TEdge>>();
    /// <summary>
    /// For an undirected edge, both nodes get a neighbour entry and edgeList gets one record per
    /// direction. A directed edge adds only from's entry and one record. Repeating a call adds
    /// duplicate entries, since neither the map nor the list checks.
    /// </summary>
    public void addEdge(string from, string to, TEdge edge, bool directed = false)
    {
        if (nodeExists(from) && nodeExists(to))
        {
            Node<TEdge> node1 = getNode(from);
            Node<TEdge> node2 = getNode(to);

            node1.addEdge(to, edge);
            if(directed == false){
                node2.addEdge(from, edge);

                edgeList.Add(new Edge<Node<TEdge>, TEdge>(node2, node1, edge));
            }
            edgeList.Add(new Edge<Node<TEdge>, TEdge>(node1, node2, edge));
        }
        else{
            throw new System.Exception("One or both nodes are not in the graph");
        }
    }

    public void deleteEdge(string name1, string name2){
        if(nodeExists(name2) && nodeExists(name1)){
            Node<TEdge> node1 = getNode(name1);
            Node<TEdge> node2 = getNode(name2);
            node1.removeEdge(name2);
            node2.removeEdge(name1);
            // Walks backwards so RemoveAt does not shift unchecked records into the current slot.
            // Both directions are removed whether the edge was added as directed or not.
            for(int i = edgeList.Count() - 1; i >= 0; i--){
                if((edgeList[i].toNode == node1 && edgeList[i].fromNode == node2) || (edgeList[i].toNode == node2 && edgeList[i].fromNode == node1)){
                    edgeList.RemoveAt(i);
                }
            }
        }
    }
    /// <summary>
    /// The parameter order is target, source, weight, and the weight is compared with Equals.
    /// </summary>
    public bool edgeExists(Node<TEdge> to, Node<TEdge> from, TEdge edge){
        for(int i = 0; i < edgeList.Count(); i++){
            if(edgeList[i].toNode == to && edgeList[i].fromNode == from && edgeList[i].edge.Equals(edge)){
                return true;
            }
        }
        return false;
    }
    public override string ToString(){
        string final = "";
        for(int i = 0; i < nodes.Count(); i++){
            final += $"Name: {nodes[i].name}\n";
            if(nodes[i].neighbours.Count() > 0){
                // String.Join over a single string returns it unchanged, so this prints the
                // neighbour map's own ToString.
                final += $"Neighbours: {String.Join(", ", $"{nodes[i].neighbours.ToString()}")}\n";
            }
            final += "\n";
        }
        return final;
    }
    public string[] getNodeNames(){
        List<string> final = new List<string>();
        for(int i = 0; i < nodes.Count(); i++){
            final.Add(nodes[i].name);
        }
        return final.ToArray();
    }
    public void join(Graph<TEdge> g, string tail, string head, TEdge edge){
        // Concat here is the ADTlib List instance method, which appends in place. The other
        // graph's node and edge objects are shared, and names already present are not filtered.
        nodes.Concat(g.nodes);
        edgeList.Concat(g.edgeList);
        // The linking edge is undirected, and tail and head must both be present after the append,
        // or addEdge throws.
        addEdge(tail, head, edge);
    }
    public Graph<float> exampleGraph;
    /// <summary>
    /// Fills exampleGraph rather than this graph: twelve nodes, a to l, joined by seventeen
    /// undirected weighted edges.
    /// </summary>
    public void defaultGraph(){
        this.exampleGraph = new Graph<float>();
        exampleGraph.addNode("a");
        exampleGraph.addNode("b");
        exampleGraph.addNode("c");
        exampleGraph.addNode("d");
        exampleGraph.addNode("e");
        exampleGraph.addNode("f");
        exampleGraph.addNode("g");
        exampleGraph.addNode("h");
        exampleGraph.addNode("i");
        exampleGraph.addNode("j");
        exampleGraph.addNode("k");
        exampleGraph.addNode("l");
        exampleGraph.addEdge("a", "b", 8);
        exampleGraph.addEdge("a", "c", 13);
        exampleGraph.addEdge("b", "f", 17);
        exampleGraph.addEdge("b", "d", 14);
        exampleGraph.addEdge("c", "d", 12);
        exampleGraph.addEdge("c", "g", 20);
        exampleGraph.addEdge("d", "e", 3);
        exampleGraph.addEdge("f", "e", 7);
        exampleGraph.addEdge("f", "j", 204);
        exampleGraph.addEdge("g", "k", 19);
        exampleGraph.addEdge("g", "h", 8);
        exampleGraph.addEdge("e", "h", 16);
        exampleGraph.addEdge("h", "i", 5);
        exampleGraph.addEdge("k", "i", 17);
        exampleGraph.addEdge("j", "i", 7);
        exampleGraph.addEdge("j", "l", 14);
        exampleGraph.addEdge("k", "l", 15);
    }
}
