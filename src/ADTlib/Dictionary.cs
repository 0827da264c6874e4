/*
 * Implements a map as two parallel lists, keys and values, where position i in one matches
 * position i in the other. Keyed access finds the key's position with a linear Equals scan, while
 * positional access reads values directly. Add and Remove change both lists at the same position,
 * and sortKeys reorders both together.
 */
namespace ADTlib
{
    public class Dictionary<TKey,TValue>
    {
        //fields
        public List<TKey> keys = new List<TKey>();
        public List<TValue> values = new List<TValue>();
        /// <summary>
        /// A key that is not present makes FindIndex return -1, so both get and set throw on the
        /// array index.
        /// </summary>
        public TValue this[TKey index]{
            get{return values[keys.FindIndex(index)];}
            set{values[keys.FindIndex(index)] = value;}
        }
        public TValue this[int index]{
            get{return values[index];}
            set{values[index] = value;}
        }
                public TValue get(TKey index){
                    return values[keys.FindIndex(index)];
                }
                /// <summary>
                /// There is no duplicate check: a repeated key is appended, and keyed lookups then
                /// find only its first occurrence.
                /// </summary>
                public void Add(TKey key, TValue value){
                    keys.Add(key);
                    values.Add(value);
                }
                public void Remove(TKey key){
                    int index = keys.FindIndex(key);
                    keys.RemoveAt(index);
                    values.RemoveAt(index);
                }
                public bool ContainsKey(TKey key){
                    return keys.Contains(key);
                }
                public bool ContainsValue(TValue value){
                    return values.Contains(value);
                }
                public int Count(){
                    return keys.Count();
                }
  
        /// <summary>
        /// Sorts keys in descending order, then rebuilds values by finding each key's old position
        /// in the copy taken first. For example, keys c,a,b with values 3,1,2 become c,b,a with
        /// 3,2,1. Keys must be comparable by Array.Sort.
        /// </summary>
        public void sortKeys(){
            List<TKey> keyStorage = new List<TKey>();
            for(int i = 0; i < keys.Count(); i++){
                keyStorage.Add(keys[i]);
            }
            keys.Sort();
            keys.Reverse();
            List<TValue> newValues = new List<TValue>();
            for(int i = 0; i < keys.Count(); i++){
                int index = keyStorage.FindIndex(keys[i]);
                newValues.Add(values[index]);
            }
            values = newValues;

        }

        public override string ToString()
        {
            List<string> pathStreams = new List<string>();
            string final = "";

            for (int i = 0; i < keys.Count(); i++)
            {
                pathStreams.Add(keys[i] + ": " + values[i]);
            }
            for (int i = 0; i < pathStreams.Count()-1; i++)
            {
                final += pathStreams[i] + " | ";
            }

            // Needs at least one entry; with none, the last index is -1 and the access throws.
            return final + pathStreams[pathStreams.Count() -1];
        }
    }
}
