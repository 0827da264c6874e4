/*
 * Finds the position of a target value in a float array by recursive halving, after sorting the
 * array in place.
 */
namespace ADTlib;

public class Binary_Search
{
    float target;
    public Binary_Search(float target){
        this.target = target;
    }

    public int Search(float[]set){
        // Array.Sort reorders the caller's array; each recursive call sorts a slice that is
        // already in order.
        Array.Sort(set);

        float currentPoint = set[set.Length/2];

        if(currentPoint == target){
            return set.Length/2;
        }
        else if(set.Count() == 1){
            return -100000000;
        }
        else if(currentPoint > target){
            return Search(set[..(set.Length/2)]);
        }
        else if(currentPoint < target){

            // Searching the upper half adds the midpoint offset, so the result is an index into
            // this level's array. For example, with target 7 in [1,3,5,7], the midpoint 2 holds 5,
            // the slice [5,7] finds 7 at 1, and the result is 3.
            return (set.Length/2) + Search(set[(set.Length/2)..]);
        }
        return -100000;
    }

}
