/*
 * Builds an adjacency matrix from a float graph and runs either Warshall reachability or
 * Floyd-Warshall shortest paths on it. Each method prints the result labelled with node names.
 * buildMatrix must run first, and both other methods change the same adjacencyMatrix in place.
 * transitiveClosure replaces weights with 0 or 1, so shortestPath run after it works on unit
 * weights unless buildMatrix runs again.
 */
namespace ADTlib;

public class FloydWarshallShortestPath{
    internal Graph<float> graph;
    internal Matrix<float> adjacencyMatrix;
    int BigNumber = int.MaxValue/2;
   
    public FloydWarshallShortestPath(Graph<float> graph){
        this.graph = graph;
    }
    public void buildMatrix(){
        adjacencyMatrix = new Matrix<float>(graph.nodes.Count(), graph.nodes.Count());

        for(int i = 0; i < graph.nodes.Count(); i++){
            for(int j = 0; j < graph.nodes[i].neighbours.Count(); j++){
                // adjacencyMatrix[from, to] stores the weight of the edge from node i to this
                // neighbour; cells left unset stay 0, meaning no edge.
                adjacencyMatrix[i, graph.getNodeIndex(graph.getNode(graph.nodes[i].neighbours.keys[j]))] = graph.nodes[i].neighbours.values[j];
            }
        }
    }
    public void transitiveClosure(){
        for(int k = 0; k < adjacencyMatrix.height; k++){
            for(int i = 0; i < adjacencyMatrix.height; i++){
                for(int j = 0; j < adjacencyMatrix.height; j++){
                    // k is the intermediate node: j reaches i if it already did, or if j reaches k
                    // and k reaches i. Only weights above 0 count as edges.
                    if((adjacencyMatrix[j, i] > 0) || ((adjacencyMatrix[j, k]>0) && (adjacencyMatrix[k, i]>0))){
                        adjacencyMatrix[j, i] = 1;
                    }else{
                        adjacencyMatrix[j, i] = 0;
                    }
                }
            }
        }
        adjacencyMatrix.display(graph.nodes.ToArray().Select(x => x.name).ToArray());
    }
    public void shortestPath(){
        for(int i = 0; i < adjacencyMatrix.height; i++){
            for(int j = 0; j < adjacencyMatrix.height; j++){
                // Off-diagonal zeros become BigNumber so they lose every comparison below; the
                // diagonal stays 0.
                if(adjacencyMatrix[i,j] == 0 && i != j){
                    adjacencyMatrix[i, j] = BigNumber;
                }
            }
        }
        for(int x = 0; x < adjacencyMatrix.height; x++){
            for(int y = 0; y < adjacencyMatrix.height; y++){
                for(int z = 0; z < adjacencyMatrix.height; z++){
                    if(adjacencyMatrix[z, y] > adjacencyMatrix[z, x] + adjacencyMatrix[x, y]){
                        adjacencyMatrix[z, y] = adjacencyMatrix[z, x] + adjacencyMatrix[x, y];
                    }
                }
            }
        }
        for(int i = 0; i < adjacencyMatrix.height; i++){
            for(int j = 0; j < adjacencyMatrix.height; j++){
                // Entries still equal to BigNumber had no path, so they are shown as 0 again.
                if(adjacencyMatrix[i,j] == BigNumber){
                    adjacencyMatrix[i, j] = 0;
                }
            }
        }
        adjacencyMatrix.display(graph.nodes.ToArray().Select(x => x.name).ToArray());

        
    }
} 
