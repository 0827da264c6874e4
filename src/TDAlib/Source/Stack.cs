/*
 * Keeps items in a list whose last index is the top: Push appends, and Pop and Peek use index
 * Count-1.
 */
namespace ADTlib;

public class stack<T>{
	private List<T> _stack = new List<T>();
	public void Push(T item){
		_stack.Add(item);
	}
	public T Pop(){
		T _n = _stack.value(_stack.Count()-1);
		_stack.RemoveAt(_stack.Count()-1);
		return _n;
	}
	public T Peek(){
		return _stack.value(_stack.Count()-1);
	}
	public bool isEmpty(){
		return _stack.Count()==0;
	}
	public int Count(){
		return _stack.Count();
	}
	public override string ToString(){
		string _message = _stack.value(_stack.Count()-1).ToString();
		// i runs from 2 to Count and reads index Count-i, so with three items the text lists
		// indexes 2, 1, 0, top first.
		for(int i = 2; i<_stack.Count()+1; i++){
			_message = _message+", "+_stack.value(_stack.Count()-i).ToString();
		}
		return _message;
	}

}
