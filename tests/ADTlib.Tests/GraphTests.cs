/*
 * Tests the graph container and each graph algorithm by building small graphs or the library's
 * sample graph, then checking either the graph's state or the text an algorithm writes to the
 * console. Printed swaps Console.Out for a StringWriter around one call and hands back everything
 * written, so console-only results become strings that can be asserted. Matrix and tree output is
 * normalised by regular expressions before comparing.
 */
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

    /// <summary>
    /// Restoring the old writer in finally keeps an algorithm that throws from leaving the console
    /// redirected for every test after it.
    /// </summary>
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

    static Graph<float> WithNodes(params string[] names)
    {
        Graph<float> graph = new Graph<float>();
        foreach (string name in names)
        {
            graph.addNode(name);
        }
        return graph;
    }

    [Fact]
    public void Graph_adds_nodes_once_and_edges_both_ways_or_one_way()
    {
        Graph<float> graph = new Graph<float>();
        graph.addNode("a");
        // Adding a name that is already present is ignored, so three distinct names give three
        // nodes.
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
        // b has two neighbours: a from the undirected edge and c from the directed one. c has
        // none, because the directed edge b -> c is stored only on b.
        Assert.Equal(2, graph["b"].getDegree());
        Assert.Equal(0, graph["c"].getDegree());
        // The undirected a-b edge adds two entries and the directed b-c edge adds one, for three
        // in total.
        Assert.Equal(3, graph.edgeList.Count());
        // As these assertions read, edgeExists takes the end node first, so the directed b -> c
        // edge is found as (c, b) and not as (b, c).
        Assert.True(graph.edgeExists(graph["b"], graph["a"], 2));
        Assert.True(graph.edgeExists(graph["a"], graph["b"], 2));
        Assert.True(graph.edgeExists(graph["c"], graph["b"], 5));
        Assert.False(graph.edgeExists(graph["b"], graph["c"], 5));
        // Indexes follow insertion order, so a=0, b=1, c=2.
        Assert.Equal(2, graph.getNodeIndex(graph["c"]));

        Graph<float> other = WithNodes("d", "e");
        other.addEdge("d", "e", 4);
        graph.join(other, "c", "d", 1);
        Assert.Equal(new[] { "a", "b", "c", "d", "e" }, graph.getNodeNames());
        // The count is 3 from graph, 2 from the undirected d-e edge and 2 from the joining c-d
        // edge.
        Assert.Equal(7, graph.edgeList.Count());
        Assert.True(graph.edgeExists(graph["e"], graph["d"], 4));
    }

    [Fact]
    public void Graph_removeNode_drops_the_node_and_its_edges()
    {
        Graph<float> graph = WithNodes("a", "b", "c");
        graph.addEdge("a", "b", 2);
        graph.addEdge("b", "c", 5, true);
        graph.addEdge("a", "c", 1);

        // Before removal there are 5 entries: a-b twice, b->c once and a-c twice. Dropping b
        // removes 3 of them and leaves 2. Later nodes shift down, so c moves from index 2 to 1.
        graph.removeNode("b");
        Assert.Equal(new[] { "a", "c" }, graph.getNodeNames());
        Assert.False(graph.nodeExists("b"));
        Assert.False(graph["a"].neighbours.ContainsKey("b"));
        Assert.Equal(1, graph.getNodeIndex(graph["c"]));
        Assert.Equal(2, graph.edgeList.Count());
        Assert.True(graph.edgeExists(graph["c"], graph["a"], 1));
    }

    [Fact]
    public void Graph_deleteEdge_removes_the_edge_from_edgeList_too()
    {
        Graph<float> graph = WithNodes("a", "b", "c");
        graph.addEdge("a", "b", 2);
        graph.addEdge("b", "c", 5);

        // Both undirected edges give 4 entries. Deleting a-b takes out both of its directions and
        // leaves b-c's 2.
        graph.deleteEdge("a", "b");
        Assert.False(graph["a"].neighbours.ContainsKey("b"));
        Assert.False(graph.edgeExists(graph["b"], graph["a"], 2));
        Assert.False(graph.edgeExists(graph["a"], graph["b"], 2));
        Assert.Equal(2, graph.edgeList.Count());
        Assert.True(graph.edgeExists(graph["c"], graph["b"], 5));
    }

    [Fact]
    public void Graph_addEdge_to_a_missing_node_throws()
    {
        Graph<float> graph = WithNodes("a");
        // Assert.Throws needs the exact type, so this checks that a plain Exception is thrown, not
        // a subclass of it.
        Exception error = Assert.Throws<Exception>(() => graph.addEdge("a", "z", 1));
        Assert.Equal("One or both nodes are not in the graph", error.Message);
    }

    // a -> b (1), b -> c (2), directed.
    static Graph<float> DirectedPath()
    {
        Graph<float> graph = WithNodes("a", "b", "c");
        graph.addEdge("a", "b", 1, true);
        graph.addEdge("b", "c", 2, true);
        return graph;
    }

    // The printed matrix with its spacing collapsed: the header, then each 'to' row by 'from' column.
    static string PrintedMatrix(Action<FloydWarshallShortestPath> run)
    {
        FloydWarshallShortestPath floydWarshall = new FloydWarshallShortestPath(DirectedPath());
        floydWarshall.buildMatrix();
        return Regex.Replace(Printed(() => run(floydWarshall)).Trim(), @"\s+", " ");
    }

    [Fact]
    public void Dijkstras_prints_the_shortest_paths_from_a()
    {
        string printed = Printed(() => new Dijkstras(SampleGraph()).Run("a"));
        // The same expected line appears in the Bellman_Ford test, since both compute
        // single-source distances from a on the same sample graph. Distances are listed in node
        // order, so k (52) comes before j (53).
        Assert.Equal("a: 0 | b: 8 | c: 13 | d: 22 | e: 25 | f: 25 | g: 33 | h: 41 | i: 46 | j: 53 | k: 52 | l: 67", printed.Trim());
    }

    [Fact]
    public void FloydWarshall_shortestPath_follows_edge_directions()
    {
        // Row b, column a is 1 (a -> b). Row c gives 3 from a via b (1 + 2) and 2 from b. Pairs
        // with no path print 0, the same as a node's distance to itself.
        Assert.Equal("a b c a 0 0 0 b 1 0 0 c 3 2 0", PrintedMatrix(floydWarshall => floydWarshall.shortestPath()));
    }

    [Fact]
    public void FloydWarshall_transitiveClosure_follows_edge_directions()
    {
        // Each cell is 1 where a directed path from the column node to the row node exists. So c
        // is reached from both a and b, while nothing reaches a.
        Assert.Equal("a b c a 0 0 0 b 1 0 0 c 1 1 0", PrintedMatrix(floydWarshall => floydWarshall.transitiveClosure()));
    }

    [Fact]
    public void PageRank_ranks_nodes_by_their_incoming_links()
    {
        Graph<float> graph = WithNodes("a", "b", "c");
        graph.addEdge("a", "b", 1, true);
        graph.addEdge("a", "c", 1, true);
        graph.addEdge("b", "c", 1, true);
        graph.addEdge("c", "a", 1, true);

        string printed = Printed(() => new PageRank(graph).run());
        // Ranks are read in the order printed. The expected values add up to about 1 (0.3878 +
        // 0.2148 + 0.3974). c, linked from both a and b, ranks highest. b gets only half of a's
        // outgoing share, so it ranks lowest.
        double[] ranks = Regex.Matches(printed, @"\w+: ([\d.]+)").Select(rank => double.Parse(rank.Groups[1].Value)).ToArray();
        Assert.Equal(3, ranks.Length);
        Assert.Equal(0.3878, ranks[0], 3);
        Assert.Equal(0.2148, ranks[1], 3);
        Assert.Equal(0.3974, ranks[2], 3);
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
        // A spanning tree over 12 nodes has 11 edges. Each edge is printed from both of its ends,
        // so 22 weighted entries appear, and the minimum total of 108 is counted twice.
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
        // Display writes to the console, so it is passed to Printed as a method group to capture
        // its output.
        AssertMinimumSpanningTree(Printed(kruskals.Display));
    }
}
