/*
 * Represents one graph vertex with a name, optional content and a map from neighbour name to edge
 * weight, kept in descending name order. The remaining fields are per-node working state that
 * graph algorithms read and write, such as isTraversed in Prims.
 */
namespace ADTlib;

public class Node<TEdge>
{
    //fields
    public bool isTraversed;
    public string name;
    public string content = "";
    public int index;
    public float pathLength = 100000f;
    public List<string> path = new List<string>();
    public Node<TEdge>? parent = null;



    public Dictionary<string,TEdge> neighbours = new Dictionary<string, TEdge>();

    //constructor
    public Node(string name, string content)
    {
        this.content = content;
        this.name = name;
    }
    //methods
    public void addEdge(string node, TEdge edge)
    {
        // Appends without a duplicate check and then re-sorts, so neighbours stay in descending
        // name order; adding b then c gives c, b.
        neighbours.Add(node, edge);
        neighbours.sortKeys();
    }

    public void removeEdge(string node){
        if(neighbours.ContainsKey(node)){
            neighbours.Remove(node);
        }
    }
    
    public int getDegree()
    {
        return neighbours.Count();
    }

    public TEdge getEdge(string name){
        for(int i = 0; i < neighbours.Count(); i++){
            if(neighbours.keys[i] == name){
                return neighbours.values[i];
            }
        }
        // An unknown name returns the type's default value, which is 0 for float weights.
        return default(TEdge);
    }
    public void sort(){
        neighbours.sortKeys();
    }
} 
