using System.Text.RegularExpressions;

// The algorithms print their results on the shared Console, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ADTlib.Tests;

public class GraphTests
{
    static Graph<float> SampleGraph()
    {
        Graph<float> graph = new Graph<float>();
        graph.defaultGraph();
        return graph.exampleGraph;
    }

    static string Printed(Action run)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void Graph_adds_nodes_once_and_edges_both_ways_or_one_way()
    {
        Graph<float> graph = new Graph<float>();
        graph.addNode("a");
        graph.addNode("a");
        graph.addNode("b");
        graph.addNode("c");
        Assert.Equal(3, graph.nodes.Count());

        graph.addEdge("a", "b", 2);
        graph.addEdge("b", "c", 5, true);
        Assert.Equal(2, graph["a"].neighbours["b"]);
        Assert.Equal(2, graph["b"].neighbours["a"]);
        Assert.Equal(5, graph["b"].neighbours["c"]);
        Assert.False(graph["c"].neighbours.ContainsKey("b"));
        Assert.Equal(2, graph["b"].getDegree());
        Assert.Equal(0, graph["c"].getDegree());
        Assert.Equal(3, graph.edgeList.Count());
        Assert.True(graph.edgeExists(graph["b"], graph["a"], 2));
        Assert.True(graph.edgeExists(graph["a"], graph["b"], 2));
        Assert.True(graph.edgeExists(graph["c"], graph["b"], 5));
        Assert.False(graph.edgeExists(graph["b"], graph["c"], 5));
        Assert.Equal(2, graph.getNodeIndex(graph["c"]));
    }

    [Fact]
    public void Graph_removeNode_drops_the_node_and_its_edges()
    {
        Graph<float> graph = new Graph<float>();
        graph.addNode("a");
        graph.addNode("b");
        graph.addNode("c");
        graph.addEdge("a", "b", 2);
        graph.addEdge("b", "c", 5, true);
        graph.addEdge("a", "c", 1);

        graph.removeNode("b");
        Assert.Equal(new[] { "a", "c" }, graph.getNodeNames());
        Assert.False(graph.nodeExists("b"));
        Assert.False(graph["a"].neighbours.ContainsKey("b"));
        Assert.Equal(1, graph.getNodeIndex(graph["c"]));
        Assert.Equal(2, graph.edgeList.Count());
        Assert.True(graph.edgeExists(graph["c"], graph["a"], 1));
    }

    [Fact]
    public void Graph_addEdge_to_a_missing_node_throws()
    {
        Graph<float> graph = new Graph<float>();
        graph.addNode("a");
        Exception error = Assert.Throws<Exception>(() => graph.addEdge("a", "z", 1));
        Assert.Equal("One or both nodes are not in the graph", error.Message);
    }

    [Fact]
    public void Bellman_Ford_prints_the_shortest_paths_from_a()
    {
        string printed = Printed(() => new Bellman_Ford(SampleGraph()).Run("a"));
        Assert.Equal("a: 0 | b: 8 | c: 13 | d: 22 | e: 25 | f: 25 | g: 33 | h: 41 | i: 46 | j: 53 | k: 52 | l: 67", printed.Trim());
    }

    // Checks a printed graph is a tree over all twelve sample nodes with the minimum total weight.
    static void AssertMinimumSpanningTree(string printed)
    {
        Assert.Equal(12, Regex.Matches(printed, @"Name: \w+").Count);
        MatchCollection edges = Regex.Matches(printed, @"\w+: (\d+)");
        Assert.Equal(2 * 11, edges.Count);
        Assert.Equal(2 * 108, edges.Sum(edge => int.Parse(edge.Groups[1].Value)));
    }

    [Fact]
    public void Prims_builds_the_minimum_spanning_tree()
    {
        Prims prims = new Prims(SampleGraph());
        prims.genMST();
        AssertMinimumSpanningTree(prims.ToString());
    }

    [Fact]
    public void Kruskals_builds_the_minimum_spanning_tree()
    {
        Kruskals kruskals = new Kruskals(SampleGraph());
        kruskals.main();
        AssertMinimumSpanningTree(Printed(kruskals.Display));
    }
}
