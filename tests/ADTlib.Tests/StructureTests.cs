/*
 * Checks the library's own general-purpose containers one at a time, covering list, dictionary,
 * linked list, matrix, binary search, stack, queue, priority queue and binary tree. Each test
 * builds a small instance and asserts on contents, order or returned values. List and Dictionary
 * here resolve to ADTlib's types, not System.Collections.Generic, because the enclosing ADTlib
 * namespace is searched before imported namespaces.
 */
namespace ADTlib.Tests;

public class StructureTests
{
    [Fact]
    public void List_adds_finds_sorts_reverses_removes_and_concats()
    {
        List<int> list = new List<int>();
        list.Add(3);
        list.Add(1);
        list.Add(2);
        Assert.Equal(1, list.FindIndex(1));
        // A value that is not in the list gives -1 rather than throwing.
        Assert.Equal(-1, list.FindIndex(9));
        Assert.True(list.Contains(2));
        Assert.False(list.Contains(9));

        list.Sort();
        Assert.Equal("1, 2, 3", list.ToString());
        list.Reverse();
        Assert.Equal("3, 2, 1", list.ToString());
        // Removes by position: the item at index 1 of 3, 2, 1 is 2.
        list.RemoveAt(1);
        Assert.Equal("3, 1", list.ToString());

        List<int> more = new List<int>();
        more.Add(7);
        // Concat appends the other list's items to this list in place.
        list.Concat(more);
        Assert.Equal(new[] { 3, 1, 7 }, list.ToArray());
    }

    [Fact]
    public void List_Remove_takes_out_repeated_items_next_to_each_other()
    {
        List<int> list = new List<int>();
        list.Add(3);
        list.Add(1);
        list.Add(1);
        list.Add(2);
        // Both adjacent 1s in 3, 1, 1, 2 are taken out, leaving 3, 2.
        list.Remove(1, 2);
        Assert.Equal(new[] { 3, 2 }, list.ToArray());
    }

    [Fact]
    public void Dictionary_looks_up_sets_sorts_and_removes_by_key()
    {
        Dictionary<string, int> dictionary = new Dictionary<string, int>();
        dictionary.Add("b", 2);
        dictionary.Add("a", 1);
        dictionary.Add("c", 3);
        Assert.Equal(2, dictionary["b"]);
        dictionary["b"] = 20;
        Assert.Equal(20, dictionary.get("b"));
        Assert.True(dictionary.ContainsKey("a"));
        Assert.False(dictionary.ContainsKey("z"));
        Assert.True(dictionary.ContainsValue(3));
        // Assigning through the indexer replaced 2 with 20, so the old value is no longer found.
        Assert.False(dictionary.ContainsValue(2));

        dictionary.sortKeys();
        // sortKeys leaves the keys in descending order: c, b, a.
        Assert.Equal("c: 3 | b: 20 | a: 1", dictionary.ToString());
        dictionary.Remove("b");
        Assert.Equal("c: 3 | a: 1", dictionary.ToString());
    }

    static string Items(Linked_List<int> list)
    {
        string final = "";
        // Walks forward from head through next links until it reaches null, collecting each item.
        for (lListItem<int>? item = list.head; item != null; item = item.next)
        {
            final += item.item + " ";
        }
        return final.Trim();
    }

    [Fact]
    public void Linked_List_inserts_and_deletes_by_id()
    {
        Linked_List<int> list = new Linked_List<int>();
        list.InsertEnd(2, "two");
        list.InsertFront(1, "one");
        list.InsertEnd(4, "four");
        // Inserts 3 right after the item with id "two". The prev assertion below checks that the
        // backward link was rewired as well as the forward one.
        list.InsertAfter("two", 3, "three");
        Assert.Equal("1 2 3 4", Items(list));
        Assert.Same(list.get("three"), list.get("four")!.prev);
        Assert.Null(list.get("five"));

        list.Delete("one");
        list.Delete("three");
        Assert.Equal("2 4", Items(list));
        // Deleting the old head "one" must clear the new head's prev link.
        Assert.Null(list.head!.prev);
        Assert.Same(list.get("two"), list.get("four")!.prev);

        Linked_List<int> empty = new Linked_List<int>();
        Assert.Null(empty.get("one"));
        // Deleting from an empty list is expected to do nothing rather than throw.
        empty.Delete("one");
        Assert.Null(empty.head);
    }

    [Fact]
    public void Matrix_reads_cells_rows_and_columns()
    {
        // In the assertions below, the first index runs over 3 positions and the second over 2.
        // getRow(0) gathers the three cells that share second index 0 (1, 2, 3), and getColumn(2)
        // gathers the two cells that share first index 2 (3, 6).
        Matrix<int> matrix = new Matrix<int>(3, 2);
        matrix[0, 0] = 1;
        matrix[1, 0] = 2;
        matrix[2, 0] = 3;
        matrix[2, 1] = 6;
        Assert.Equal(6, matrix[2, 1]);
        Assert.Equal(new[] { 1, 2, 3 }, matrix.getRow(0));
        Assert.Equal(new[] { 3, 6 }, matrix.getColumn(2));
    }

    [Fact]
    public void Binary_Search_gives_the_index_in_the_sorted_set_or_a_negative_number()
    {
        float[] set = { 9, 1, 7, 3, 5 };
        // The index refers to the sorted set 1, 3, 5, 7, 9, so 7 is at index 3 and 1 at index 0.
        Assert.Equal(3, new Binary_Search(7).Search(set));
        Assert.Equal(0, new Binary_Search(1).Search(set));
        Assert.True(new Binary_Search(4).Search(set) < 0);
    }

    [Fact]
    public void Stack_pops_the_last_pushed_first()
    {
        stack<int> stack = new stack<int>();
        stack.Push(1);
        stack.Push(2);
        stack.Push(3);
        // ToString lists the top of the stack first.
        Assert.Equal("3, 2, 1", stack.ToString());
        Assert.Equal(3, stack.Peek());
        Assert.Equal(3, stack.Pop());
        Assert.Equal(2, stack.Pop());
        Assert.Equal(1, stack.Count());
    }

    [Fact]
    public void Queue_dequeues_the_first_enqueued_first()
    {
        queue<int> queue = new queue<int>();
        queue.Enqueue(1);
        queue.Enqueue(2);
        queue.Enqueue(3);
        Assert.Equal("1, 2, 3", queue.ToString());
        Assert.Equal(1, queue.Peek());
        Assert.Equal(1, queue.Dequeue());
        Assert.Equal(2, queue.Dequeue());
        // One of the three items is left after two dequeues.
        Assert.Equal(1, queue.Count());
    }

    [Fact]
    public void P_Queue_dequeues_by_rank_then_in_order_of_arrival()
    {
        P_Queue<string> queue = new P_Queue<string>();
        queue.enqueue("low", Rank.Rank2);
        queue.enqueue("first", Rank.Rank1);
        queue.enqueue("urgent", Rank.Rank0);
        queue.enqueue("second", Rank.Rank1);
        // Rank0 comes out before Rank1 and Rank2. The two Rank1 items keep their arrival order.
        Assert.Equal("urgent", queue.dequeue());
        Assert.Equal("first", queue.dequeue());
        Assert.Equal("second", queue.dequeue());
        Assert.Equal("low", queue.dequeue());
        // An empty queue returns null rather than throwing.
        Assert.Null(queue.dequeue());
    }

    [Fact]
    public void Tree_adds_gets_and_removes_subtrees()
    {
        Tree<string> tree = new Tree<string>("root");
        tree.addSubtree(Branch.Left, "left");
        tree.addSubtree(Branch.Right, "right");
        Assert.Equal("left", tree.getSubtree(Branch.Left).content);
        Assert.Equal("right", tree.getSubtree(Branch.Right).content);

        tree.removeSubtree(Branch.Left);
        Assert.Null(tree.getSubtree(Branch.Left));
        // Removing one branch leaves the other branch untouched.
        Assert.Equal("right", tree.getSubtree(Branch.Right).content);
    }
}
