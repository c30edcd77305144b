using System;
using System.Runtime.InteropServices;

// The native value types that Module1 points at. Each is opaque: only its size matters, the size
// that Module1's offsets imply, with every pointer held in a 4-byte int word.

namespace std
{
    /// <summary>
    /// A native string, 28 bytes; stubs/Std.cs says how its bytes are laid out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct basic_string { }

    /// <summary>
    /// The message string sits at +12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct logic_error { }

    /// <summary>
    /// Vectors of strings and of ints: +0 aux pointer, +8 allocator, +12 first, +16 last, +20 end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct vector_string { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct vector_int { }

    /// <summary>
    /// Lists, of strings and of an element type that Module1 doesn't show (bu): +0 aux pointer, +20
    /// head node, +24 size. Their iterators, like every iterator here, hold the aux pointer at +0 and
    /// the node at +4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct list_string
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct bu
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bv { }
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bw { }
    }

    /// <summary>
    /// A list node: +0 next, +4 prev, +8 the value.
    /// </summary>
    internal struct hf
    {
        [StructLayout(LayoutKind.Sequential, Size = 36)] internal struct _Node { }
    }

    /// <summary>
    /// Vector iterators: +0 aux pointer, +4 element.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vector_string_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vector_int_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vector_int_const_iterator { }

    /// <summary>
    /// A container's aux block holds the container's address; iterators hold the aux pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Aux_cont { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Iterator_base_aux { }

    // Allocators, container bases and iterator bases hold nothing of their own.
    internal struct allocator_string { }
    internal struct go { }
    internal struct allocator_int { }
    internal struct gw { }
    internal struct gm { }
    internal struct gn { }
    internal struct gv { }
    internal struct hb { }
    internal struct hc { }
    internal struct hd { }
    internal struct hg { }
    internal struct hh { }
    internal struct hj { }
    internal struct hk { }
    internal struct hl { }
    internal struct hm { }
    internal struct hn { }
    internal struct hp { }
    internal struct hq { }
    internal struct hr { }
    internal struct allocator_string_node { }
    internal struct allocator_string_node_pointer { }
    internal struct hw { }
    internal struct hx { }
}

namespace sigc
{
    /// <summary>
    /// Slots: +0 rep pointer, +4 blocked flag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct slot_base { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct slot0 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ch { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct slot4 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct slot4_base { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct slot0_base { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct gd { }

    /// <summary>
    /// Signals: +4 impl pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct signal_base { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ct { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ed { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ee { }

    /// <summary>
    /// Functors: one function pointer, to a handler of four ints or of none.
    /// </summary>
    internal unsafe struct pointer_functor4 { internal delegate*<int, int, int, int, void> function; }
    internal unsafe struct pointer_functor0 { internal delegate*<void> function; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct adaptor_functor4 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct adaptor_functor0 { }
}

namespace sigc.@internal
{
    /// <summary>
    /// A slot's rep: a 24-byte header, then the functor at +24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct slot_rep { }
    internal struct typed_slot_rep4 { internal slot_rep header; internal pointer_functor4 functor; }
    internal struct typed_slot_rep0 { internal slot_rep header; internal pointer_functor0 functor; }

    // Visitor actions.
    internal struct dc { }
    internal struct dd { }
}

namespace mdc
{
    /// <summary>
    /// +0 the int key, +4 a native string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct KeyInfo { }

    [Flags] internal enum EventState { }
}

namespace grt
{
    /// <summary>
    /// A reference: +0 the value pointer or 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ValueRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ObjectRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ez { }
}

namespace grt.@internal
{
    /// <summary>
    /// A value: +0 its reference count. An object is a value with its class pointer at +4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Value { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Object { }
}

namespace boost
{
    /// <summary>
    /// Shared pointers: +0 the object, +4 the count pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct shared_ptr_Recordset { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct shared_ptr_Recordset_data_storage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct shared_ptr_Sql_editor { }
}

namespace boost.detail
{
    /// <summary>
    /// A count pointer: 0, or the address of a count block (see stubs/Boost.cs).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct shared_count { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct weak_count { }
}

internal struct Recordset { }
internal struct Recordset_data_storage { }
internal struct Sql_editor { }
