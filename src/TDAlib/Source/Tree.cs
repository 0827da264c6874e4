/*
 * Each Tree node holds content plus optional Left and Right children, which callers create, drop
 * and read through the Branch enum.
 */
namespace ADTlib;

public enum Branch{
	Left,
	Right
}
public enum Connection{
	Follow,
	Message,
	Death_Threat
}
public enum Rank{
	Rank0,
	Rank1,
	Rank2
}
public class Tree<T>{
	public T content;
	internal Tree<T> Left;
	internal Tree<T> Right;
	public Tree(T content){
		this.content = content;
	}
	public void addSubtree(Branch branch, T content){
		if(branch==Branch.Left){
			// Overwrites any existing left child together with everything below it.
			Left = new Tree<T>(content);
		}else{
			Right = new Tree<T>(content);
		}
	}
	public void removeSubtree(Branch branch){
		if(branch==Branch.Left){
			Left = null;
		}else{
			Right = null;
		}
	}
	public Tree<T> getSubtree(Branch branch){
		// Any Branch value other than Left selects Right, here and in the other two methods.
		if(branch==Branch.Left){
			return Left;
		}return Right;
	}
}
