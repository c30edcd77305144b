// Test helper: makes native data in the stand-in heap, in the layouts that stubs/ describe.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class Native
{
    internal static void SetString(std.basic_string* s, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        byte* data = (byte*)Module1.@new((uint)bytes.Length + 1u);
        Marshal.Copy(bytes, 0, (nint)data, bytes.Length);
        *(int*)s = (int)data;
        *(int*)((nint)s + 4) = bytes.Length;
    }

    internal static std.basic_string* String(string text)
    {
        std.basic_string* result = (std.basic_string*)Module1.@new((uint)sizeof(std.basic_string));
        SetString(result, text);
        return result;
    }

    /// <summary>
    /// A container whose word 0 leads to its aux block, which leads back to the container.
    /// </summary>
    internal static T* Container<T>() where T : unmanaged
    {
        T* result = (T*)Module1.@new((uint)sizeof(T));
        std._Aux_cont* aux = (std._Aux_cont*)Module1.@new((uint)sizeof(std._Aux_cont));
        Module1.InitAuxCont(aux, (std._Container_base_aux*)result);
        *(int*)result = (int)aux;
        return result;
    }

    internal static std.vector_string* StringVector(params string[] items)
    {
        std.vector_string* result = Container<std.vector_string>();
        Module1.AllocateStorage(result, (uint)items.Length);
        foreach (string item in items)
        {
            SetString((std.basic_string*)*(int*)((nint)result + 16), item);
            *(int*)((nint)result + 16) += sizeof(std.basic_string);
        }
        return result;
    }

    internal static std.vector_int* IntVector(params int[] items)
    {
        std.vector_int* result = Container<std.vector_int>();
        Module1.AllocateStorage(result, (uint)items.Length);
        foreach (int item in items)
        {
            *(int*)*(int*)((nint)result + 16) = item;
            *(int*)((nint)result + 16) += sizeof(int);
        }
        return result;
    }

    /// <summary>
    /// A list (std.list_string or std.bu) whose head node at +20 is linked to itself.
    /// </summary>
    internal static T* List<T>() where T : unmanaged
    {
        T* result = Container<T>();
        nint head = (nint)Module1.@new((uint)sizeof(std.hf._Node));
        *(int*)head = *(int*)(head + 4) = (int)head;
        *(int*)((nint)result + 20) = (int)head;
        return result;
    }

    /// <summary>
    /// Links a new node in before the head, at the end of the list.
    /// </summary>
    internal static std.hf._Node* AddNode(void* list)
    {
        nint head = *(int*)((nint)list + 20);
        nint node = (nint)Module1.@new((uint)sizeof(std.hf._Node));
        nint last = *(int*)(head + 4);
        *(int*)node = (int)head;
        *(int*)(node + 4) = (int)last;
        *(int*)last = *(int*)(head + 4) = (int)node;
        *(int*)((nint)list + 24) += 1;
        return (std.hf._Node*)node;
    }

    internal static std.list_string* StringList(params string[] items)
    {
        std.list_string* result = List<std.list_string>();
        foreach (string item in items)
        {
            SetString(Module1.NodeValue(AddNode(result)), item);
        }
        return result;
    }

    /// <summary>
    /// True when the block is no longer live: the stand-in heap refuses to free it again.
    /// </summary>
    internal static bool Freed(void* block)
    {
        try
        {
            Module1.delete(block);
            return false;
        }
        catch (InvalidOperationException)
        {
            return true;
        }
    }
}
