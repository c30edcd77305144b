// Stand-in for the C runtime and the C++ standard library that Module1 calls.
// A native string (std.basic_string, 28 bytes) is laid out here as: +0 a pointer to its own heap
// block of bytes with a NUL after them (allocated also for an empty string), +4 the byte count; the
// other 20 bytes are unused. Containers hold an aux block at +0 whose word 0 is the container's
// address; list nodes are +0 next, +4 prev, +8 value. The checked-iterator failures and the length
// errors that end the native process are thrown here instead.
using System;

internal static partial class Module1
{
    internal static void _invalid_parameter_noinfo()
    {
        throw new ArgumentException("invalid parameter");
    }

    internal static unsafe std.basic_string* ConstructString(std.basic_string* e)
    {
        *(int*)e = (int)@new(1u);
        *(int*)((nint)e + 4) = 0;
        return e;
    }

    internal static unsafe std.basic_string* ConstructString(std.basic_string* e, std.basic_string* right)
    {
        uint count = StringSize(right);
        byte* bytes = (byte*)@new(count + 1u);
        Buffer.MemoryCopy(StringData(right), bytes, count, count);
        *(int*)e = (int)bytes;
        *(int*)((nint)e + 4) = (int)count;
        return e;
    }

    internal static unsafe void DestroyString(std.basic_string* e)
    {
        delete((void*)*(int*)e);
        *(int*)e = 0;
        *(int*)((nint)e + 4) = 0;
    }

    internal static unsafe sbyte* StringData(std.basic_string* e)
    {
        sbyte* result = (sbyte*)*(int*)e;
        return result;
    }

    internal static unsafe uint StringSize(std.basic_string* e)
    {
        uint result = *(uint*)((nint)e + 4);
        return result;
    }

    internal static unsafe std.basic_string* AllocateStrings(uint count, int hint)
    {
        std.basic_string* result = (std.basic_string*)@new(count * (uint)sizeof(std.basic_string));
        return result;
    }

    internal static unsafe int* AllocateInts(uint count, int hint)
    {
        int* result = (int*)@new(count * sizeof(int));
        return result;
    }

    internal static unsafe uint MaxSize(std.allocator_string* e)
    {
        return uint.MaxValue / (uint)sizeof(std.basic_string);
    }

    internal static unsafe uint MaxSize(std.allocator_int* e)
    {
        return uint.MaxValue / sizeof(int);
    }

    internal static void StringVectorTooLong()
    {
        throw new ArgumentOutOfRangeException("_Capacity", "vector<T> too long");
    }

    internal static void IntVectorTooLong()
    {
        throw new ArgumentOutOfRangeException("_Capacity", "vector<T> too long");
    }

    internal static unsafe void DestroyRange(std.basic_string* first, std.basic_string* last, std.allocator_string* al)
    {
        for (; first != last; first = (std.basic_string*)((nint)first + sizeof(std.basic_string)))
        {
            DestroyString(first);
        }
    }

    internal static unsafe void DestroyRange(int* first, int* last, std.allocator_int* al)
    {
    }

    /// <summary>
    /// The iterator's word 0 is the aux pointer; the aux block's word 0 is the container.
    /// </summary>
    internal static unsafe std._Container_base_aux* GetContainer(std._Iterator_base_aux* e)
    {
        std._Container_base_aux* result = null;
        if (*(int*)e != 0)
        {
            result = GetContainer((std._Aux_cont*)*(int*)e);
        }
        return result;
    }

    internal static unsafe void ConstructIteratorBase(std.hp* e)
    {
        InitIteratorBase((std._Iterator_base_aux*)e);
    }

    internal static unsafe void ConstructIteratorBase(std.hq* e)
    {
        InitIteratorBase((std._Iterator_base_aux*)e);
    }

    internal static unsafe void ConstructIteratorBase(std.hr* e)
    {
        InitIteratorBase((std._Iterator_base_aux*)e);
    }

    internal static unsafe void DestroyContainer(std.hh* e)
    {
        delete((void*)*(int*)e);
    }

    internal static unsafe void DestroyContainer(std.hj* e)
    {
        delete((void*)*(int*)e);
    }

    internal static unsafe void DestroyContainer(std.hk* e)
    {
        delete((void*)*(int*)e);
    }

    internal static unsafe void ConstructIterator(std.list_string.iterator* e, int node, std.list_string* list)
    {
        ConstructIterator((std.list_string.const_iterator*)e, (std.hf._Node*)node, list);
    }

    /// <summary>
    /// Destroys the string in every node after the head, then frees the nodes as the other ClearList
    /// does.
    /// </summary>
    internal static unsafe void ClearList(std.list_string* e)
    {
        int head = *(int*)((nint)e + 20);
        for (int node = *(int*)head; node != head; node = *(int*)node)
        {
            DestroyString(NodeValue((std.hf._Node*)node));
        }
        ClearList((std.bu*)e);
    }

    internal static unsafe void Destroy(std.allocator_string_node_pointer* al, std.hf._Node** link)
    {
    }

    internal static unsafe std.hf._Node** PrevNodeRef(int node)
    {
        std.hf._Node** result = (std.hf._Node**)((nint)node + 4);
        return result;
    }

    internal static unsafe void Deallocate(std.allocator_string_node* al, int node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe int* NextNodeWord(int node)
    {
        int* result = (int*)node;
        return result;
    }

    internal static unsafe int* PrevNodeWord(int node)
    {
        int* result = (int*)((nint)node + 4);
        return result;
    }

    /// <summary>
    /// Frees every node after the head, links the head to itself and sets the size at +24 to 0.
    /// </summary>
    internal static unsafe void ClearList(std.bu* e)
    {
        int head = *(int*)((nint)e + 20);
        int node = *NextNodeWord(head);
        while (node != head)
        {
            int next = *NextNodeWord(node);
            delete((void*)node);
            node = next;
        }
        *NextNodeWord(head) = head;
        *PrevNodeWord(head) = head;
        *(int*)((nint)e + 24) = 0;
    }

    internal static unsafe void Destroy(std.hx* al, int* link)
    {
    }

    internal static unsafe void Deallocate(std.hw* al, int node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe void ConstructIterator(std.bu.bw* e, int node, std.bu* list)
    {
        ConstructIterator((std.list_string.const_iterator*)e, (std.hf._Node*)node, (std.list_string*)list);
    }

    internal static unsafe void ConstructIterator(std.bu.bv* e, int node, std.bu* list)
    {
        ConstructIterator((std.list_string.const_iterator*)e, (std.hf._Node*)node, (std.list_string*)list);
    }
}
