/*
 * Implements a last-in-first-out stack over a growable array, with items[0] as the bottom and
 * items[size - 1] as the top. Push, Pop, Clear and TrimExcess bump a version counter that each
 * StackEnumerator captures when it is created, so changing the stack during enumeration makes the
 * enumerator throw. Enumeration, CopyTo and ToArray all yield items from top to bottom, which is
 * the reverse of the storage order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

internal sealed class ArrayStack<T> : IEnumerable<T>, ICollection, IEnumerable
{
    /// <summary>
    /// Shared zero-length array used by the parameterless constructor. It is never written to,
    /// because the first Push sees size == items.Length and swaps in a fresh array of 4.
    /// </summary>
    private static T[] emptyArray = new T[0];

    private T[] items;
    private int size;
    /// <summary>
    /// Incremented by every mutation and by a shrinking TrimExcess, then compared by
    /// StackEnumerator to detect changes during enumeration. Peek leaves it alone.
    /// </summary>
    private int version;
    [NonSerialized]
    private object syncRoot;

    public ArrayStack()
    {
        items = emptyArray;
        size = 0;
        version = 0;
    }

    public ArrayStack(int capacity)
    {
        if (capacity < 0)
        {
            throw new ArgumentOutOfRangeException(StringResources.DecodeString(-2144495357), StringResources.DecodeString(-2144495342));
        }
        items = new T[capacity];
        size = 0;
        version = 0;
    }

    public ArrayStack(IEnumerable<T> collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException(StringResources.DecodeString(-2144495327));
        }
        // An ICollection<T> is copied in its own order, so its last element becomes the top. For
        // example, a list of 1, 2, 3 gives Peek() == 3 and size 3, with no spare capacity.
        ICollection<T> source = collection as ICollection<T>;
        if (source != null)
        {
            int count = source.Count;
            items = new T[count];
            source.CopyTo(items, 0);
            size = count;
            return;
        }
        // Any other sequence is pushed one item at a time into an initial array of 4, which
        // doubles as needed.
        size = 0;
        items = new T[4];
        using (IEnumerator<T> enumerator = collection.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                Push(enumerator.Current);
            }
        }
    }

    public int Count
    {
        get { return size; }
    }

    bool ICollection.IsSynchronized
    {
        get { return false; }
    }

    object ICollection.SyncRoot
    {
        get
        {
            if (syncRoot == null)
            {
                // CompareExchange installs the lock object only if the field is still null, so
                // threads racing on the first access all get the same instance.
                Interlocked.CompareExchange(ref syncRoot, new object(), null);
            }
            return syncRoot;
        }
    }

    public void Clear()
    {
        // Only the used slots are cleared, which drops references so the old items can be
        // collected. The capacity is kept.
        Array.Clear(items, 0, size);
        size = 0;
        version++;
    }

    public bool Contains(T item)
    {
        int index = size;
        EqualityComparer<T> comparer = EqualityComparer<T>.Default;
        // Scans from the top down and returns at the first match. A null item matches only a null
        // slot. For any other item, null slots are skipped before the default comparer is called.
        while (index-- > 0)
        {
            if (item == null)
            {
                if (items[index] == null)
                {
                    return true;
                }
            }
            else if (items[index] != null && comparer.Equals(items[index], item))
            {
                return true;
            }
        }
        return false;
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        if (array == null)
        {
            throw new ArgumentNullException(StringResources.DecodeString(-2144495306));
        }
        if (arrayIndex < 0 || arrayIndex > array.Length)
        {
            throw new ArgumentOutOfRangeException(StringResources.DecodeString(-2144495299), StringResources.DecodeString(-2144495160));
        }
        // Requires room for all size items after arrayIndex. An empty stack passes even when
        // arrayIndex == array.Length.
        if (array.Length - arrayIndex < size)
        {
            throw new ArgumentException(StringResources.DecodeString(-2144495106));
        }
        Array.Copy(items, 0, array, arrayIndex, size);
        // Storage is bottom-first, so the copied run is reversed in place. Pushes of 1, 2, 3 land
        // in the array as 3, 2, 1.
        Array.Reverse(array, arrayIndex, size);
    }

    void ICollection.CopyTo(Array array, int arrayIndex)
    {
        if (array == null)
        {
            throw new ArgumentNullException(StringResources.DecodeString(-2144495216));
        }
        if (array.Rank != 1)
        {
            throw new ArgumentException(StringResources.DecodeString(-2144495201));
        }
        if (array.GetLowerBound(0) != 0)
        {
            throw new ArgumentException(StringResources.DecodeString(-2144495550));
        }
        if (arrayIndex < 0 || arrayIndex > array.Length)
        {
            throw new ArgumentOutOfRangeException(StringResources.DecodeString(-2144495522), StringResources.DecodeString(-2144495515));
        }
        if (array.Length - arrayIndex < size)
        {
            throw new ArgumentException(StringResources.DecodeString(-2144495495));
        }
        try
        {
            Array.Copy(items, 0, array, arrayIndex, size);
            Array.Reverse(array, arrayIndex, size);
        }
        catch (ArrayTypeMismatchException)
        {
            // Array.Copy reports an element type the destination can't hold as
            // ArrayTypeMismatchException, and that is rethrown here as ArgumentException.
            throw new ArgumentException(StringResources.DecodeString(-2144495590));
        }
    }

    public StackEnumerator GetStackEnumerator()
    {
        return new StackEnumerator(this);
    }

    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
        return new StackEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return new StackEnumerator(this);
    }

    public void TrimExcess()
    {
        // Shrinks only when less than 90% of the array is in use. With 10 slots the threshold is
        // 9, so size 8 reallocates to exactly 8 slots while size 9 keeps all 10.
        int threshold = (int)(items.Length * 0.9);
        if (size < threshold)
        {
            T[] newArray = new T[size];
            Array.Copy(items, 0, newArray, 0, size);
            items = newArray;
            version++;
        }
    }

    public T Peek()
    {
        if (size == 0)
        {
            throw new InvalidOperationException(StringResources.DecodeString(-2144495558));
        }
        return items[size - 1];
    }

    public T Pop()
    {
        if (size == 0)
        {
            throw new InvalidOperationException(StringResources.DecodeString(-2144495558));
        }
        version++;
        // The pre-decrement makes size the index of the old top. That slot is then reset to
        // default so the stack holds no reference to the popped item.
        T item = items[--size];
        items[size] = default(T);
        return item;
    }

    public void Push(T item)
    {
        if (size == items.Length)
        {
            // Grows from an empty array to 4 slots, and otherwise doubles: 4, 8, 16 and so on.
            T[] newArray = new T[items.Length == 0 ? 4 : 2 * items.Length];
            Array.Copy(items, 0, newArray, 0, size);
            items = newArray;
        }
        items[size++] = item;
        version++;
    }

    public T[] ToArray()
    {
        T[] result = new T[size];
        for (int i = 0; i < size; i++)
        {
            // Fills result top-first, matching CopyTo and the enumerator. With items 1, 2, 3,
            // result[0] is 3.
            result[i] = items[size - i - 1];
        }
        return result;
    }

    /// <summary>
    /// Walks the stack from top to bottom. index is -2 before the first MoveNext, -1 after the end
    /// or after Dispose, and otherwise the slot of current. Being a struct, each copy of the
    /// enumerator keeps its own position.
    /// </summary>
    public struct StackEnumerator : IEnumerator<T>, IEnumerator, IDisposable
    {
        private ArrayStack<T> stack;
        private int index;
        private int version;
        private T current;

        internal StackEnumerator(ArrayStack<T> stack)
        {
            this.stack = stack;
            version = this.stack.version;
            index = -2;
            current = default(T);
        }

        public void Dispose()
        {
            index = -1;
        }

        public bool MoveNext()
        {
            // Any Push, Pop, Clear or shrinking TrimExcess since creation makes the captured
            // version stale and stops enumeration.
            if (version != stack.version)
            {
                throw new InvalidOperationException(StringResources.DecodeString(-2144495290));
            }
            bool hasItem;
            if (index == -2)
            {
                // The first call starts at the top slot. On an empty stack index becomes -1, so
                // this call and every later call return false.
                index = stack.size - 1;
                hasItem = index >= 0;
                if (hasItem)
                {
                    current = stack.items[index];
                }
                return hasItem;
            }
            if (index == -1)
            {
                return false;
            }
            // Stepping below slot 0 sets index to -1 and clears current, after which Current
            // throws.
            hasItem = --index >= 0;
            if (hasItem)
            {
                current = stack.items[index];
            }
            else
            {
                current = default(T);
            }
            return hasItem;
        }

        public T Current
        {
            get
            {
                if (index == -2)
                {
                    throw new InvalidOperationException(StringResources.DecodeString(-2144495266));
                }
                if (index == -1)
                {
                    throw new InvalidOperationException(StringResources.DecodeString(-2144495245));
                }
                return current;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                if (index == -2)
                {
                    throw new InvalidOperationException(StringResources.DecodeString(-2144495266));
                }
                if (index == -1)
                {
                    throw new InvalidOperationException(StringResources.DecodeString(-2144495245));
                }
                return current;
            }
        }

        void IEnumerator.Reset()
        {
            if (version != stack.version)
            {
                throw new InvalidOperationException(StringResources.DecodeString(-2144495290));
            }
            // Returns to the not-started state, so the next MoveNext begins again at the top.
            index = -2;
            current = default(T);
        }
    }
}
