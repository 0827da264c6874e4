/*
 * Holds one doubly linked list entry: its payload, the string id used to find it, and links to the
 * next and previous entries.
 */
namespace ADTlib
{
    public class lListItem<T>
    {
        //fields
        internal string id;
        public T item;
        public lListItem<T>? next;
        public lListItem<T>? prev;

        // constructor
        public lListItem(T item, string id)
        {
            this.id = id;
            this.item = item;
        }
        public lListItem()
        {
        }
    }
}
