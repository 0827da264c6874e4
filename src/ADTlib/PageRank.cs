/*
 * Computes PageRank scores over a float graph by repeated iteration, using the edge weights as
 * scratch space for each node's share of rank. The constructor gives every node 1/n. run
 * redistributes ranks along edges until the rounded values stop changing, then prints the final
 * map. The graph's neighbour weights and edgeList weights are overwritten in the process.
 */
namespace ADTlib;

public class PageRank{
    Graph<float> g;
    float n;
    float random_surfer;
    
    private Dictionary<string,float> pgRanks = new Dictionary<string,float>();

    public PageRank(Graph<float> g){
        this.g = g;
        random_surfer = 0.85f;
        //this is the ratio of the website linking to the desired site that the guy on the other end follows
        n = g.nodes.Count();

        for(int i = 0; i < g.nodes.Count(); i++){
            pgRanks.Add(g.nodes[i].name, 1/n);
        }
    }
    public void run(){
        Dictionary<string,float> oldNodes = new Dictionary<string, float>();
        // oldNodes takes the current map before pgRanks is replaced, so isChanging compares the
        // previous pass with the new one.
        while(isChanging(pgRanks, oldNodes, 5)){
            oldNodes = pgRanks;
            for(int i = 0; i < g.nodes.Count(); i++){
                int outDegree = g.nodes[i].neighbours.Count();
                for(int j = 0; j < outDegree; j++){
                    // Each outgoing edge carries the node's rank divided by its out-degree; a rank
                    // of 0.25 with two outgoing edges puts 0.125 on each.
                    g.nodes[i].neighbours.values[j] = (pgRanks[g.nodes[i].name])/outDegree;
                }
                for(int k = 0; k < g.edgeList.Count(); k++){
                    if(g.edgeList[k].fromNode.name == g.nodes[i].name){
                        g.edgeList[k].edge = (pgRanks[g.nodes[i].name])/outDegree;
                    }
                }
            }
            pgRanks = new Dictionary<string, float>();
            for(int i = 0; i < g.nodes.Count(); i++){
                float total = 0;
                for(int j = 0; j < g.edgeList.Count(); j++){
                    if(g.edgeList[j].toNode.name == g.nodes[i].name){
                        total += g.edgeList[j].edge;
                    }
                }
                // This is a damped sum: with n = 4 and an incoming total of 0.125, the new rank is
                // 0.15/4 + 0.85 * 0.125 = 0.14375. An undirected edge has one edgeList record per
                // direction, so it counts both ways.
                pgRanks.Add(g.nodes[i].name, ((1- random_surfer)/n)+(random_surfer*total));
            }
        }
        Console.WriteLine(pgRanks.ToString());
    }
    //determine when the values of two nodes stop being with a level of accuracy (Rounding)!!!!
    public bool isChanging(Dictionary<string,float> newRanks, Dictionary<string,float> oldRanks, int accuracy){
        // Compares by position, which holds because both maps are built in g.nodes order. An empty
        // old map means no pass has run yet, so the method returns true.
        for(int i = 0; i < oldRanks.keys.Count(); i++){
            if(Math.Round(oldRanks.values[i], accuracy) != Math.Round(newRanks.values[i], accuracy)){
                return true;
            }
        }
        if(oldRanks.Count() > 0){
            return false;
        }
        return true;
    }
}
