/*
 * Holds items in a list in arrival order, appending at the end and taking from index 0, so the
 * oldest item leaves first.
 */
namespace ADTlib;

public class queue<T>{
	private List<T> _queue = new List<T>();
	public void Enqueue(T item){
		_queue.Add(item);
	}
	public T Dequeue(){
		T n = _queue.value(0);
		// Removing index 0 shifts every remaining item down one place.
		_queue.RemoveAt(0);
		return n;
	}
	public T Peek(){
		return _queue.value(0);
	}
	public bool isEmpty(){
		return _queue.Count()==0;
	}
	public int Count(){
		return _queue.Count();
	}
	public override string ToString(){
		string _message = _queue.value(0).ToString();
		for(int i = 1; i<_queue.Count();i++){
			_message = _message+", "+_queue.value(i).ToString();
		}
		return _message;
	}
}
