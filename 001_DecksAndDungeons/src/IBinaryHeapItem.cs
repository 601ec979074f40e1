/*
 * Heap items compare with each other of type T and store their current position in the heap.
 */
using System;

public interface IBinaryHeapItem<T> : IComparable<T>
{
    int binaryHeapIndex
    {
        get;
        set;

    }
    

}
