/*
 * Grows a minimum spanning tree from the first graph node into the separate graph MST, one
 * cheapest edge at a time. Each round, findShortestPath walks the tree built so far depth-first,
 * checking each tree node's graph neighbours for the lightest edge to a node not yet in MST.
 * genMST then adds that node and edge and clears the isTraversed marks for the next walk.
 */
namespace ADTlib;

public class Prims{
    private Graph<float> graph;
    private Graph<float> MST = new Graph<float>();

    public Prims(Graph<float> graph){
        this.graph = graph;
    }

    internal Edge<Node<float>, float> findShortestPath(Edge<Node<float>, float> edge, Node<float> node){
        Edge<Node<float>, float> shortestPath = edge;
        for(int j = 0; j < node.neighbours.Count(); j++){
            float weight = node.neighbours.values[j];
            Node<float> nodeToAdd = graph[node.neighbours.keys[j]];
            // Neighbours already in MST are skipped, so a candidate edge leads out of the tree.
            if(weight < shortestPath.edge && !MST.nodeExists(nodeToAdd.name)){
                shortestPath = new Edge<Node<float>, float>(node, nodeToAdd, weight);
            }      
        }
        node.isTraversed = true;
        // The walk follows MST's own edges, reached through the tree's copy of this node, and
        // isTraversed stops it from revisiting nodes.
        Node<float> traversedNode = MST[node.name];
        for(int j = 0; j < traversedNode.neighbours.Count(); j++){
            Node<float> neighbouringNode = graph[traversedNode.neighbours.keys[j]];
            if(!neighbouringNode.isTraversed){
                shortestPath = findShortestPath(shortestPath, neighbouringNode);
            }
        }
        return shortestPath;

    }
    public void genMST(){
        MST.addNode(graph.nodes[0].name);
        
        Node<float> currentNode = graph.nodes[0];
        // The loop ends only when every graph node is in MST, so the graph must be connected. On
        // the default graph, the first round picks a to b (8) and the next picks a to c (13).
        while(MST.nodes.Count() != graph.nodes.Count()){
            // 1e19 is above any expected weight, so the first real candidate replaces this
            // placeholder.
            Edge<Node<float>, float> currentBestEdge = new Edge<Node<float>, float>(currentNode, currentNode, 1e19f);
            Edge<Node<float>, float> newEdge = findShortestPath(currentBestEdge, currentNode);
            
            MST.addNode(newEdge.toNode.name);
            MST.addEdge(newEdge.fromNode.name, newEdge.toNode.name, newEdge.edge);
            for(int i = 0; i < MST.nodes.Count(); i++){
                graph[MST.nodes[i].name].isTraversed = false;
            }
        }
    }
    public string ToString(){
        return MST.ToString();
    }
}
