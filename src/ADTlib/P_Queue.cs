/*
 * Keeps one FIFO queue per Rank member, indexed by the rank's integer value. dequeue serves the
 * lowest index that has items and returns default when all are empty.
 */
namespace ADTlib;

public class P_Queue<T>{
    private List<Queue<T>> pQueue = new List<Queue<T>>();

    public P_Queue(){
        for (int i = 0; i < Enum.GetNames(typeof(Rank)).Length; i++){
            pQueue.Add(new Queue<T>());
        }
    }
    public void enqueue(T item, Rank rank){
        // (int)rank must lie between 0 and the number of Rank members minus one.
        pQueue[(int)rank].Enqueue(item);
    }
    public T dequeue(){
        for (int i = 0; i < pQueue.Count(); i++){
            if(pQueue[i].Count() > 0){
                return pQueue[i].Dequeue();
            }
        }
        return default(T);
    }

}
