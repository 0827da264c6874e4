using ADTlib;

// Runs each graph algorithm on the library's sample graph; each gets a fresh copy,
// since each one changes the graph it is given.
Graph<float> SampleGraph()
{
    Graph<float> graph = new Graph<float>();
    graph.defaultGraph();
    // The sample graph is read from exampleGraph once defaultGraph has run.
    return graph.exampleGraph;
}

Console.WriteLine("Dijkstras from a:");
new Dijkstras(SampleGraph()).Run("a");

Console.WriteLine("\nBellman_Ford from a:");
new Bellman_Ford(SampleGraph()).Run("a");

Console.WriteLine("\nFloyd-Warshall shortest paths:");
FloydWarshallShortestPath paths = new FloydWarshallShortestPath(SampleGraph());
// buildMatrix has to run before shortestPath or transitiveClosure reads the matrix.
paths.buildMatrix();
paths.shortestPath();

Console.WriteLine("Floyd-Warshall transitive closure:");
FloydWarshallShortestPath closure = new FloydWarshallShortestPath(SampleGraph());
closure.buildMatrix();
closure.transitiveClosure();

Console.WriteLine("Prims minimum spanning tree:");
Prims prims = new Prims(SampleGraph());
// genMST must run first; ToString prints the tree it built.
prims.genMST();
Console.WriteLine(prims.ToString());

Console.WriteLine("Kruskals minimum spanning tree:");
Kruskals kruskals = new Kruskals(SampleGraph());
kruskals.main();
kruskals.Display();

Console.WriteLine("PageRank:");
new PageRank(SampleGraph()).run();
