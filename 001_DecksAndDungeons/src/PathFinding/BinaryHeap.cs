/*
 * Items live in a list laid out as a binary tree, and Swap keeps each item's binaryHeapIndex equal
 * to its list slot. Add appends and sifts up, and RemoveFirst moves the last item to the root and
 * sifts down. UpdateItem only sifts up, so it cannot place an item whose cost went up.
 */
using System.Collections.Generic;

namespace DecksAndDungeons.PathFinding
{
    /// <summary>
    /// Min-heap of the open nodes in a search; RemoveFirst gives the item whose CompareTo is lowest.
    /// Each item keeps its own slot in binaryHeapIndex so Contains and UpdateItem need no scan.
    /// </summary>
    class BinaryHeap<T> where T : IBinaryHeapItem<T>
    {
        List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(T item)
        {
            item.binaryHeapIndex = items.Count;
            items.Add(item);
            SortUp(item);
        }

        public T RemoveFirst()
        {
            // An empty heap makes items[0] throw, so callers check Count first.
            T first = items[0];
            T last = items[items.Count - 1];
            items.RemoveAt(items.Count - 1);
            // With one item, first and last are the same and the list is now empty, so nothing
            // moves to the root.
            if (items.Count > 0)
            {
                last.binaryHeapIndex = 0;
                items[0] = last;
                SortDown(last);
            }
            return first;
        }

        public bool Contains(T item)
        {
            // A removed item keeps its old index, so the reference check confirms that the slot
            // still holds this item.
            return item.binaryHeapIndex < items.Count && ReferenceEquals(items[item.binaryHeapIndex], item);
        }

        /// <summary>
        /// Call after an item's cost drops, to move it up to its place.
        /// </summary>
        public void UpdateItem(T item)
        {
            SortUp(item);
        }

        void SortUp(T item)
        {
            while (item.binaryHeapIndex > 0)
            {
                // The parent of slot i is (i - 1) / 2, so slots 5 and 6 both have slot 2 as
                // parent.
                T parent = items[(item.binaryHeapIndex - 1) / 2];
                if (item.CompareTo(parent) >= 0)
                {
                    break;
                }
                Swap(item, parent);
            }
        }

        void SortDown(T item)
        {
            while (true)
            {
                // Slot i has its children at 2i + 1 and 2i + 2, so slot 2 has children 5 and 6.
                int left = item.binaryHeapIndex * 2 + 1;
                int right = left + 1;
                if (left >= items.Count)
                {
                    return;
                }
                int smallest = left;
                if (right < items.Count && items[right].CompareTo(items[left]) < 0)
                {
                    smallest = right;
                }
                if (items[smallest].CompareTo(item) >= 0)
                {
                    return;
                }
                Swap(item, items[smallest]);
            }
        }

        void Swap(T a, T b)
        {
            // Both list writes use the old indices, so they must come before the indices are
            // exchanged.
            items[a.binaryHeapIndex] = b;
            items[b.binaryHeapIndex] = a;
            int index = a.binaryHeapIndex;
            a.binaryHeapIndex = b.binaryHeapIndex;
            b.binaryHeapIndex = index;
        }
    }
}
