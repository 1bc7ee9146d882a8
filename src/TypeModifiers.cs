/*
 * Splits a type into its array, by-ref and pointer wrappers and puts those wrappers back onto
 * another type. GetTypeModifiers pushes the wrappers from the outside in, and ApplyTypeModifiers
 * pops them from the inside out, which is the order the Make methods need.
 */
using System;
using System.Linq;

static class TypeModifiers
{
    public static Type GetBaseElementType(Type type)
    {
        // Strip every level of array, by-ref and pointer indirection.
        if (type.IsByRef || type.IsArray || type.IsPointer) {
            // For example, int[][]& recurses through int[][] and int[] and ends at int.
            return GetBaseElementType(type.GetElementType());
        }

        return type;
    }

    /// <summary>
    /// For int*[], Array is pushed and then Pointer; on apply, Pointer is popped first, which
    /// builds T* and then T*[].
    /// </summary>
    public static ArrayStack<PendingItem> GetTypeModifiers(Type type)
    {
        var indirections = new ArrayStack<PendingItem>();

        var drilling = type;
        while (true)
        {
            if (drilling.IsArray)
            {
                indirections.Push(new PendingItem
                {
                    Kind = PointerKind.Array,
                    Rank = drilling.GetArrayRank(),
                });
            }
            else if (drilling.IsByRef)
            {
                indirections.Push(new PendingItem
                {
                    Kind = PointerKind.ByRef,
                });
            }
            else if (drilling.IsPointer)
            {
                indirections.Push(new PendingItem
                {
                    Kind = PointerKind.Pointer,
                });
            }
            else
            {
                break;
            }

            drilling = drilling.GetElementType();
        }

        return indirections;
    }

    public static Type ApplyTypeModifiers(Type type, ArrayStack<PendingItem> pointerDrill)
    {
        var current = type;
        // This call empties the stack, so a stack can be applied only once.
        while (pointerDrill.Count > 0)
        {
            var indirection = pointerDrill.Pop();
            switch (indirection.Kind)
            {
                case PointerKind.Array:
                    // Rank 1 uses MakeArrayType() because MakeArrayType(1) gives a
                    // multidimensional rank-1 array type, which differs from an ordinary T[].
                    if (indirection.Rank == 1)
                        current = current.MakeArrayType();
                    else
                        current = current.MakeArrayType(indirection.Rank);
                    break;
                case PointerKind.ByRef:
                    current = current.MakeByRefType();
                    break;
                case PointerKind.Pointer:
                    current = current.MakePointerType();
                    break;
            }
        }
        return current;
    }
}
