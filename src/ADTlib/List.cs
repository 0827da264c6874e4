/*
 * Implements a growable list over a plain array that is replaced by a new, exactly sized array on
 * every add or remove, so Count is the array length. Add copies every element, which makes each
 * add linear in the list's size. Lookups use Equals or LINQ on the array, and Sort, Reverse and
 * Concat rework the backing array.
 */
namespace ADTlib
{
    public class List<T>
    {
        //fields
        private T[] _list = new T[0];
        public T this[int index]{
            get{return _list[index];}
            set{_list[index] = value;}
        }
        
        //methods
        public int Count(){
            return _list.Length;
        }
        public void Add(T value){
            T[] newArray = new T[_list.Length + 1];
            for(int i = 0; i < _list.Length; i++){
                newArray[i] = _list[i];
            }
            newArray[_list.Length] = value;
            _list = newArray;
        }
        public void RemoveAt(int index){
            // Range slicing copies the elements before and after index; an index outside the array
            // throws.
            T[] firstHalf = _list[..index];
            T[] secondHalf = new T[0];
            if(index != _list.Count() -1){
                secondHalf = _list[(index + 1)..];
            }
            _list = firstHalf.Concat(secondHalf).ToArray();
        }
        /// <summary>
        /// Removes the first count occurrences. If item occurs fewer than count times, i runs past
        /// the end and the indexing throws. i steps back after each removal because the next
        /// element has shifted into slot i.
        /// </summary>
        public void Remove(T item, int count = 1){
            if(_list.Contains(item)){
                int index = 0;
                for(int i = 0; index != count; i++){
                    if(_list[i].Equals(item)){
                        RemoveAt(i);
                        i--;
                        index++;
                    }
                }
            }
        }
        public T value(int index){
            return _list[index];
        }
        public override string ToString()
        {
            if(_list.Count() != 0){
                string final = _list[0].ToString();
                for(int i = 1; i < _list.Length; i++){
                    // Elements after the first that equal the empty string are skipped, so a, "",
                    // b prints as a, b.
                    if(!(_list[i].Equals(""))){
                        final += ", " + _list[i].ToString();
                    }
                }
                return final;
            }
            return "";
        }
        public bool isEmpty(){
            return _list.Length == 0;
        }
        public bool Contains(T item){
            return _list.Contains(item);
        }
        public T[] ToArray(){
            // Returns the backing array itself, so writes to it change the list until the next add
            // or remove replaces the array.
            return _list;
        }
        public int FindIndex(T item){
            for(int i = 0; i < _list.Count(); i++){
                // Uses the element's Equals, so a null element throws here.
                if(_list[i]!.Equals(item)){
                    return i;
                }
            }
            return -1;
        }
        public void Sort(){
            // Array.Sort uses the default comparer, so the elements must be comparable or it
            // throws.
            Array.Sort(_list);
        }
        public void Reverse(){
            Array.Reverse(_list);
        }
        public void Concat(List<T> list){
            _list = _list.Concat(list.ToArray()).ToArray();
        }
    }
}
