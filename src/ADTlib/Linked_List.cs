/*
 * Implements a doubly linked list whose items carry a string id, with head as the entry point.
 * Every lookup goes through get, which walks from head and returns the first item with a matching
 * id, so duplicate ids hide later items. InsertEnd also walks the whole list, and InsertAfter and
 * Delete rely on get to find their anchor item.
 */
namespace ADTlib
{
    public class Linked_List<T>
    {
        //fields
        public lListItem<T>? head;
        internal lListItem<T>? tail;

        //methods
        public void InsertFront(T data, string id)
        {


            lListItem<T> newItem = new lListItem<T>(data, id);
            // The old head, if any, gets its prev pointed back at the new item so both directions
            // stay linked.
            newItem.next = head;
            newItem.prev = null;
            if (head != null)
            {
                head.prev = newItem;
            }
            head = newItem;
        }
        public void InsertEnd(T data, string id)
        {
            lListItem<T> newItem = new lListItem<T>(data, id);
            if (head == null) {
                head = newItem;
                return;
            }
            lListItem<T> currentItem = head;
            while (currentItem.next != null)
            {
                currentItem = currentItem.next;
            }
            currentItem.next = newItem;
            newItem.prev = currentItem;
        }
        public void InsertAfter(string prevItem, T data, string id)
        {
            lListItem<T> newItem = new lListItem<T>(data, id);
            // prevItem must exist, because get returns null for an unknown id and these
            // dereferences throw. Each get call rescans the list from head.
            newItem.next = get(prevItem).next;
            get(prevItem).next = newItem;
            newItem.prev = get(prevItem);
            if(newItem.next != null){
                newItem.next.prev = newItem;
            }
        }
        public void Delete(string id){
            lListItem<T> item = get(id);
            if(item == null){
                return;
            }
            // Removing the first item moves head to the next one; the removed item keeps its own
            // next and prev links.
            if(item.prev != null){
                item.prev.next = item.next;
            }else{
                head = item.next;
            }
            if(item.next != null){
                item.next.prev = item.prev;
            }
        }
        public lListItem<T>? get(string id)
        {
            if (head == null) {
                return null;
            }
            lListItem<T> currentItem = head; 
            // Stops on a match or at the last item; the check below covers the case where only the
            // last item matched.
            while(currentItem.next != null && currentItem.id != id){
                currentItem = currentItem.next;
            }
            
            if (currentItem.id == id)
            {
                return currentItem;
            }
            return null;
        }

    }
}
